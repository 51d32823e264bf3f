/// <summary>
/// Names the two image sizes a camera capture can return: a thumbnail or a full-size photo.
/// </summary>
public enum AN_CameraCaptureType
{
	Thumbnail,
	FullSizePhoto
}
