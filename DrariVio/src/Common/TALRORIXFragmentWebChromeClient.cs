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
    class TALRORIXFragmentWebChromeClient : WebChromeClient
    {
        private WebViewFragment fragment;

        public TALRORIXFragmentWebChromeClient(WebViewFragment fragmentArg)
        {
            fragment = fragmentArg;
        }

        /// <summary>
        /// The overloads differ only in their arguments; acceptType and capture are ignored, and
        /// images are always requested.
        /// </summary>
        [ExportAttribute]
        public void openFileChooser(IValueCallback uploadMsg, Java.Lang.String acceptType, Java.Lang.String capture)
        {
            // Replaces any callback still held in mUploadMessage from an earlier pick.
            this.fragment.mUploadMessage = uploadMsg;
            Intent i = new Intent(Intent.ActionGetContent);
            i.AddCategory(Intent.CategoryOpenable);
            i.SetType("image/*");
            // Started from the fragment, not its activity, so the result comes back to the
            // fragment under FILECHOOSER_RESULTCODE.
            this.fragment.StartActivityForResult(Intent.CreateChooser(i, "File Chooser"), WebViewFragment.FILECHOOSER_RESULTCODE);
        }


        [ExportAttribute]
        public void openFileChooser(IValueCallback uploadMsg, Java.Lang.String acceptType)
        {
            this.fragment.mUploadMessage = uploadMsg;
            Intent i = new Intent(Intent.ActionGetContent);
            i.AddCategory(Intent.CategoryOpenable);
            i.SetType("image/*");
            this.fragment.StartActivityForResult(Intent.CreateChooser(i, "File Chooser"), WebViewFragment.FILECHOOSER_RESULTCODE);
        }

        [ExportAttribute]
        public void openFileChooser(IValueCallback uploadMsg)
        {
            this.fragment.mUploadMessage = uploadMsg;
            Intent i = new Intent(Intent.ActionGetContent);
            i.AddCategory(Intent.CategoryOpenable);
            i.SetType("image/*");
            this.fragment.StartActivityForResult(Intent.CreateChooser(i, "File Chooser"), WebViewFragment.FILECHOOSER_RESULTCODE);
        }
    }
}
