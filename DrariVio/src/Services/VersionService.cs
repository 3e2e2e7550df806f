/*
 * Compares the app's built-in version with the server's version record and installs an update when
 * needed. CheckAsync returns true when it is offline, on errors, when no update is needed or when
 * an optional update is declined. UpdateAsync downloads the package with a progress dialog, opens
 * the package installer and then ends the process.
 */
using System;
using Android.App;
using Android.Content;
using System.Net;
using System.Threading.Tasks;
using System.IO;
using DrariVio.Common;
using DrariVio.Models;

namespace DrariVio.Services
{
    [Obsolete]
    public static class VersionService
    {
        public static async Task<bool> CheckAsync(Activity activity)
        {
            try
            {
                if (Utility.IsNetworkConnected())
                {
                    var result = await RepositoryService.CheckVersionAsync();

                    if (result.Result && result.Data != null)
                    {
                        // The installed version is a fixed integer, compared numerically with the
                        // server's two version numbers.
                        var version = int.Parse("04000001");

                        // Below CompatibleSinceVersion the update is forced: an alert, then the
                        // download. Below only CurrentVersion the user may decline, and then true
                        // is returned.
                        if (version < result.Data.CompatibleSinceVersion)
                        {
                            await activity.ShowAlertAsync(result.Data.Description, "发现新版本");
                            await UpdateAsync(activity, result.Data.Url);
                            return false;
                        }
                        else if (version < result.Data.CurrentVersion)
                        {
                            var r = await activity.ShowConfirmAsync(result.Data.Description, "发现新版本");
                            if (r)
                            {
                                await UpdateAsync(activity, result.Data.Url);
                                return false;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, whether from the network, parsing or the download, is logged and
                // treated as no update.
                LogService.Write(e);
            }

            return true;
        }

        private static async Task UpdateAsync(Activity activity, string url)
        {
            ProgressDialog progressDialog = new ProgressDialog(activity);
            progressDialog.SetTitle("正在更新");
            progressDialog.SetCancelable(false);
            progressDialog.SetProgressStyle(ProgressDialogStyle.Horizontal);
            progressDialog.Max = 100;
            progressDialog.Show();

            // The file name is the last segment of the URL, saved in the external storage root.
            Java.IO.File file = new Java.IO.File(Android.OS.Environment.ExternalStorageDirectory, System.IO.Path.GetFileName(url));

            using (WebClient webClient = new WebClient())
            using (Stream input = webClient.OpenRead(url))
            using (var streamWriter = System.IO.File.Create(file.ToString()))
            {
                byte[] buffer = new byte[1024];
                long total;
                // A missing or unparsable Content-Length leaves total at 0, so the bar jumps
                // straight to 100 when the download ends.
                long.TryParse(webClient.ResponseHeaders?[HttpResponseHeader.ContentLength], out total);

                while (true)
                {
                    int read = await input.ReadAsync(buffer, 0, buffer.Length);
                    if (read == 0)
                    {
                        progressDialog.Progress = 100;
                        break;
                    }
                    await streamWriter.WriteAsync(buffer, 0, read);

                    // Percent is bytes written times 100 over total. For example, 51200 of 204800
                    // bytes gives 25.
                    if (total > 0)
                        progressDialog.Progress = (int)((streamWriter.Length * 100) / total);
                }
            }

            Intent intent = new Intent(Intent.ActionView);
            intent.SetDataAndType(Android.Net.Uri.FromFile(file), "application/vnd.android.package-archive");
            activity.StartActivity(intent);

            // Exit ends the process, so the awaiting CheckAsync never reaches its return false on
            // this path.
            Java.Lang.JavaSystem.Exit(0);
        }
    }
}
