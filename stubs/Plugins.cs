// Stand-ins for plugin types that the scripts name: the push service OneSignal (types only) and the
// Android native plugin's package check result.
public class OneSignal
{
	public enum LOG_LEVEL { NONE, FATAL, ERROR, WARN, INFO, DEBUG, VERBOSE }

	public delegate void NotificationReceived(string _inputMessage, System.Collections.Generic.Dictionary<string, object> _inputAdditionalData, bool _inputIsActive);
}

public class AN_PackageCheckResult
{
	public bool IsSucceeded;
}
