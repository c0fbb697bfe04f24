namespace CamisaChelsea;

/// <summary>
/// Captures, saves and shares the kit page as a wallpaper; each platform registers its own.
/// </summary>
public interface IScreenshotService
{
    Task<byte[]> CaptureScreenshotAsync();
    Task ShareImage(string filePath, string contentType);
    Task SaveImageToGallery(byte[] imageData, string fileName);
}
