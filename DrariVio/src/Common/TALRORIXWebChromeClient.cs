using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Graphics;
using Android.Runtime;
using Android.Provider;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using DrariVio.Services;
using Java.Interop;
using Android.Net;

namespace DrariVio.Common
{
    class TALRORIXWebChromeClient : WebChromeClient
    {
        private WebViewActivity activity;

        public TALRORIXWebChromeClient(WebViewActivity activityArg)
        {
            activity = activityArg;
        }

        /// <summary>
        /// The overloads differ only in their arguments; acceptType and capture are ignored, and
        /// images are always requested.
        /// </summary>
        [ExportAttribute]
        public void openFileChooser(IValueCallback uploadMsg, Java.Lang.String acceptType, Java.Lang.String capture)
        {
            // Replaces any callback still held in mUploadMessage from an earlier pick.
            this.activity.mUploadMessage = uploadMsg;
            Intent i = new Intent(Intent.ActionGetContent);
            i.AddCategory(Intent.CategoryOpenable);
            i.SetType("image/*");
            // The chooser's result returns to the activity under FILECHOOSER_RESULTCODE, matching
            // the stored callback.
            this.activity.StartActivityForResult(Intent.CreateChooser(i, "File Chooser"), WebViewActivity.FILECHOOSER_RESULTCODE);
        }


        [ExportAttribute]
        public void openFileChooser(IValueCallback uploadMsg, Java.Lang.String acceptType)
        {
            this.activity.mUploadMessage = uploadMsg;
            Intent i = new Intent(Intent.ActionGetContent);
            i.AddCategory(Intent.CategoryOpenable);
            i.SetType("image/*");
            this.activity.StartActivityForResult(Intent.CreateChooser(i, "File Chooser"), WebViewActivity.FILECHOOSER_RESULTCODE);
        }

        [ExportAttribute]
        public void openFileChooser(IValueCallback uploadMsg)
        {
            this.activity.mUploadMessage = uploadMsg;
            Intent i = new Intent(Intent.ActionGetContent);
            i.AddCategory(Intent.CategoryOpenable);
            i.SetType("image/*");
            this.activity.StartActivityForResult(Intent.CreateChooser(i, "File Chooser"), WebViewActivity.FILECHOOSER_RESULTCODE);
        }
    }
}
