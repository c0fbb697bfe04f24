/*
 * Android side of the screenshot service. Capture encodes the current screen as JPEG bytes. Saving
 * writes given bytes as a new JPEG media entry. Sharing passes a file path to the system share
 * sheet. The methods share no state, so a capture has to be written to a file before it can be
 * shared.
 */
using Android.Content;
using Android.Provider;

namespace CamisaChelsea.Platforms.Android;

/// <summary>
/// Captures the screen with MAUI Essentials, saves into the phone's Pictures through Android's
/// MediaStore, and shares through the system share sheet.
/// </summary>
public class ScreenshotService : IScreenshotService
{
    public async Task<byte[]> CaptureScreenshotAsync()
    {
        var screenshot = await Screenshot.Default.CaptureAsync();
        using var imagem = await screenshot.OpenReadAsync(ScreenshotFormat.Jpeg);
        using var bytes = new MemoryStream();
        await imagem.CopyToAsync(bytes);
        return bytes.ToArray();
    }

    public Task ShareImage(string filePath, string contentType) =>
        Share.Default.RequestAsync(new ShareFileRequest
        {
            Title = Path.GetFileName(filePath),
            File = new ShareFile(filePath, contentType)
        });

    public async Task SaveImageToGallery(byte[] imageData, string fileName)
    {
        var valores = new ContentValues();
        valores.Put(MediaStore.IMediaColumns.DisplayName, fileName);
        valores.Put(MediaStore.IMediaColumns.MimeType, "image/jpeg");
        valores.Put(MediaStore.IMediaColumns.RelativePath, global::Android.OS.Environment.DirectoryPictures);

        var resolver = global::Android.App.Application.Context.ContentResolver!;
        // Insert creates the media entry from the name, type and Pictures path above, and its URI
        // is then opened so the bytes fill that entry.
        var uri = resolver.Insert(MediaStore.Images.Media.ExternalContentUri!, valores)!;
        using var saida = resolver.OpenOutputStream(uri)!;
        await saida.WriteAsync(imageData);
    }
}
