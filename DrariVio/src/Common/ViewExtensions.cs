/*
 * Extension helpers that show a cancellable AndHUD progress overlay, alert, confirm, item-list and
 * text-prompt dialogs, fit an image matrix, and load a URL into a WebView. Each async dialog
 * helper creates a TaskCompletionSource, completes it from a button or item click, and returns its
 * Task, so callers can await the user's choice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AndroidHUD;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Views.InputMethods;
using Android.Graphics;
using DrariVio.Common;
using Android.Text;

namespace DrariVio.Common {
    public static class ViewExtensions {

        /// <summary>
        /// Cancelling the overlay dismisses it and then calls the activity's OnBackPressed.
        /// </summary>
        public static void AndHUDCanBack(this Activity activity, string message) {
            AndHUD.Shared.Show(activity, message, maskType: MaskType.Black, cancelCallback: () => {
                AndHUD.Shared.Dismiss(activity);
                activity.OnBackPressed();
            });
        }

        /// <summary>
        /// Cancelling only dismisses the overlay and does nothing to the caller.
        /// </summary>
        public static void AndHUDCanDismiss(this Context context, string message) {
            AndHUD.Shared.Show(context, message, maskType: MaskType.Black, cancelCallback: () => {
                AndHUD.Shared.Dismiss(context);
            });
        }

        public static void ShowAlert(this Activity activity, string message, string title = "提示") {
            new AlertDialog.Builder(activity)
            .SetTitle(title)
            .SetMessage(message)
            .SetPositiveButton("确定", (IDialogInterfaceOnClickListener)null)
            .Show();
        }

        public static void ShowExceptionAlert(this Activity activity, Exception e) {
            ShowAlert(activity, e.Message, "提示");
        }

        /// <summary>
        /// The Task completes only from the positive button; if the dialog is closed any other way,
        /// the Task stays pending.
        /// </summary>
        public static Task ShowAlertAsync(this Activity activity, string message, string title = "提示") {
            var completionSource = new TaskCompletionSource<bool>();
            new AlertDialog.Builder(activity)
            .SetTitle(title)
            .SetMessage(message)
            .SetPositiveButton("确定", (s, e) => {
                completionSource.SetResult(true);
            })
            .Show();
            return completionSource.Task;
        }

        /// <summary>
        /// The positive button yields true and the negative button yields false.
        /// </summary>
        public static Task<bool> ShowConfirmAsync(this Context context, string message, string title = "提示") {
            var completionSource = new TaskCompletionSource<bool>();
            new AlertDialog.Builder(context)
            .SetTitle(title)
            .SetMessage(message)
            .SetPositiveButton("确定", (s, e) => {
                completionSource.SetResult(true);
            })
            .SetNegativeButton("取消", (s, e) => {
                completionSource.SetResult(false);
            })
            .Show();
            return completionSource.Task;
        }

        /// <summary>
        /// e.Which is the index of the tapped row. It matches the index in items because the labels
        /// are built from items in the same order.
        /// </summary>
        public static Task<T> ShowItemsAsync<T>(this Activity activity, string title, IList<T> items, Func<T, string> textGetter) {
            var completionSource = new TaskCompletionSource<T>();
            new AlertDialog.Builder(activity)
            .SetTitle(title)
            .SetItems(items.Select(i => textGetter(i)).ToArray(), (s, e) => {
                completionSource.SetResult(items[e.Which]);
            })
            .Show();
            return completionSource.Task;
        }

        /// <summary>
        /// Shows no dialog and returns an already-completed Task holding items[e]; an out-of-range
        /// index throws here, before any Task is returned.
        /// </summary>
        public static Task<T> ShowItemsAsyncNoDialog<T>(this Activity activity, IList<T> items, int e) {
            var completionSource = new TaskCompletionSource<T>();
            completionSource.SetResult(items[e]);
            return completionSource.Task;
        }
        /// <summary>
        /// text pre-fills the input. Confirming returns the current text and cancelling returns
        /// null.
        /// </summary>
        public static Task<string> ShowPromptAsync(this Activity activity, string title, string text = null) {
            var completionSource = new TaskCompletionSource<string>();
            var input = new EditText(activity) { Text = text };
            new AlertDialog.Builder(activity)
            .SetTitle(title)
            .SetView(input)
            .SetPositiveButton("确定", (s, e) => {
                completionSource.SetResult(input.Text);
            })
            .SetNegativeButton("取消", (s, e) => {
                completionSource.SetResult(null);
            })
            .Show();
            return completionSource.Task;
        }

        [Obsolete]
        public static void LoadWebContentUrl(this WebView webView, Activity activity, string url) {
            // The client enables JavaScript in its constructor, so the setting is in place before
            // LoadUrl runs.
            webView.SetWebViewClient(new WebContentClient(webView, activity));
            webView.LoadUrl(url);
        }

        public static void ScaleFitTop(this ImageView image) {
            // Posted so that it runs after layout, when Width and Height are known. The larger of
            // the two ratios makes the drawable cover the view, and with no translation any
            // overflow is cut at the right or bottom. Example: a 200x100 drawable in a 400x400
            // view gets scale 4 and becomes 800x400.
            image.Post(() => {
                Matrix matrix = new Matrix();
                float viewWidth = image.Width;
                float viewHeight = image.Height;
                Android.Graphics.Drawables.Drawable d = image.Drawable;
                float drawableWidth = d.IntrinsicWidth;
                float drawableHeight = d.IntrinsicHeight;
                float scale = Math.Max(viewWidth / drawableWidth, viewHeight / drawableHeight);
                matrix.PostScale(scale, scale);
                image.ImageMatrix = matrix;
            });
        }

        [Obsolete]
        class WebContentClient : WebViewClient {
            public WebContentClient(WebView webView, Activity activity) {
                // Enabling JavaScript on the WebView's settings is the only thing this client
                // does.
                webView.Settings.JavaScriptEnabled = true;
            }
        }
    }
}
