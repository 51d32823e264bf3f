/// <summary>
/// Names the in-app product kinds: consumable, non-consumable and subscription.
/// </summary>
public enum AN_InAppType
{
	Consumable,
	NonConsumable,
    Subscription
}
