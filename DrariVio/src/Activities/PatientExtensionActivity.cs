/*
 * Shows a patient's extension page in a web view. The patient id and extension type come from the
 * launching intent; the patient is read from the local database to title the screen, and the
 * repository is then asked for the page URL. A progress HUD covers the request and is dismissed
 * after either outcome, and on failure the server message is toasted and the screen backs out.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using DrariVio.Common;
using DrariVio.Models;
using DrariVio.Services;
using DrariVio.UserControl;
using DrariVio.Services.Infrastructure;
using Android.Webkit;

namespace DrariVio.Activities
{
    [Activity(Label = "@string/ApplicationName", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.Light.NoTitleBar")]
    public class PatientExtensionActivity : WebViewActivity
    {
        protected async override void OnCreate(Bundle bundle)
        {
            // The layout is set before base.OnCreate runs, the same order WebActivity uses.
            SetContentView(Resource.Layout.WebSite);
            base.OnCreate(bundle);
           
            // A missing extra gives -1 for both values; if -1 matches none of the three types
            // below, the title keeps its layout text.
            int patientId = Intent.GetIntExtra("PatientId", -1);
            ExtensionType type = (ExtensionType)Intent.GetIntExtra("Type", -1);

            Patient patient;
            // The using block disposes the connection as soon as the patient has been read.
            using (var db = DbService.GetConnection())
            {
                patient = DbService.GetPatient(db, patientId);
            }

            if (type == ExtensionType.Report)
            {
                FindViewById<TitleBar>(Resource.Id.titlebar).TitleText = string.Format("{0}的院内数据", patient.Name);
            }
            else if (type == ExtensionType.Checkup)
            {
                FindViewById<TitleBar>(Resource.Id.titlebar).TitleText = string.Format("{0}的体检报告", patient.Name);
            }
            else if (type == ExtensionType.GLU)
            {
                FindViewById<TitleBar>(Resource.Id.titlebar).TitleText = string.Format("{0}的血糖监测", patient.Name);
            }

            this.AndHUDCanBack("正在加载……");

            // response.Result picks between loading response.Data.Url and the toast-and-back path.
            var response = await RepositoryService.GetPatientExtensionAsync(patientId, type);
         
            if (response.Result)
            {
                var mainWebView = FindViewById<WebView>(Resource.Id.mainWebView);
                mainWebView.LoadUrl(response.Data.Url);
            }
            else
            {
                Toast.MakeText(this, response.Message, ToastLength.Short).Show();
                OnBackPressed();
            }
            // Reached on both branches, so the HUD is removed even while the screen is leaving.
            global::AndroidHUD.AndHUD.Shared.Dismiss(this);
        }
    }
}
