using System;
using System.Threading.Tasks;
using DrariVio.Common;
using DrariVio.Models;
using DrariVio.Models.Response;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json.Linq;

namespace DrariVio.Services
{
	public static partial class RepositoryService
	{
		static EventHandler ow, ox, oy, oz, pa, pb, pd, pe, pf, ph, pj, pk;
		static EventHandler<ConversationChangedEventArgs> pc;
		static EventHandler<RecordChangedEventArgs> pg;
		static EventHandler<ChatPostEventArgs> pi;

		public static event EventHandler TagsChanged
		{
			add { ow += value; }
			remove { ow -= value; }
		}
		/// <summary>
		/// The cached tags are cleared before any handler runs, so a handler that reads tags again
		/// gets fresh data rather than the old list.
		/// </summary>
		static void OnTagsChanged() 
		{
			_Tags = null;
			if (ow != null)
			{
				// Handlers run on the main thread so they can touch views. The subscriber list is
				// checked again inside, because a handler may unsubscribe before the queued call
				// runs.
				Utility.RunOnMainThred ( () => 
					{
						if (ow != null)
						{
							LogService.Write("TagsChanged","Event");
							ow(null, EventArgs.Empty);
						}
					});
			}
		}
		
		public static event EventHandler PatientsChanged
		{
			add { ox += value; }
			remove { ox -= value; }
		}
		static void OnPatientsChanged() 
		{
			_Patients = null;
			if (ox != null)
			{
				Utility.RunOnMainThred (() =>
				                        {
					if (ox != null)
					{
						LogService.Write("PatientsChanged","Event");
						ox(null, EventArgs.Empty);
					}
				});
			}
		}
		
		public static event EventHandler DoctorsChanged
		{
			add { oy += value; }
			remove { oy -= value; }
		}
		static void OnDoctorsChanged() 
		{
			_Doctors = null;
			if (oy != null)
			{
				Utility.RunOnMainThred ( () => 
					{
						if (oy != null)
						{
							LogService.Write("DoctorsChanged","Event");
							oy(null, EventArgs.Empty);
						}
					});
			}
		}
		
		public static event EventHandler PatientAttachmentsChanged
		{
			add { oz += value; }
			remove { oz -= value; }
		}
		static void OnPatientAttachmentsChanged() 
		{
			if (oz != null)
			{
				Utility.RunOnMainThred ( () => 
					{
						if (oz != null)
						{
							LogService.Write("PatientAttachmentsChanged","Event");
							oz(null, EventArgs.Empty);
						}
					});
			}
		}
		
		public static event EventHandler CallVisitOrdersChanged
		{
			add { pa += value; }
			remove { pa -= value; }
		}
		static void OnCallVisitOrdersChanged(VisitType? type) 
		{
			// Both VisitType checks also test for null, so a null type falls through to the last
			// branch and clears both visit order caches.
			if (type == VisitType.Clinic && type != null)
			{
				_ClinicVisitOrders = null;
			}
			else if (type == VisitType.Teleinquiry && type != null)
			{
				_TeleVisitOrders = null;
			}
			else
			{
				_TeleVisitOrders = null;
				_ClinicVisitOrders = null;
			}
			if (pa != null)
			{
				Utility.RunOnMainThred ( () =>
					{
						if (pa != null)
						{
							LogService.Write("CallVisitOrdersChanged","Event");
							pa(null, EventArgs.Empty);
						}
					});
			}
		}
		
		public static event EventHandler CallVisitSettingChanged
		{
			add { pb += value; }
			remove { pb -= value; }
		}
		static void OnCallVisitSettingChanged() 
		{
			_TeleVisitSetting = null;
			_ClinicVisitSetting = null;
			if (pb != null)
			{
				Utility.RunOnMainThred ( () => 
					{
						if (pb != null)
						{
							LogService.Write("CallVisitSettingChanged","Event");
							pb(null, EventArgs.Empty);
						}
					});
			}
		}

		/// <summary>
		/// Unlike the other events, this one carries its own event args and clears no cache.
		/// </summary>
		public static event EventHandler<ConversationChangedEventArgs> ConversationChanged
		{
			add { pc += value; }
			remove { pc -= value; }
		}
		public static void OnConversationChanged(ConversationChangedEventArgs e)
		{
			// The log line is written even when nothing is subscribed.
			LogService.Write("ConversationChanged","Event");
			if (pc != null)
			{
				Utility.RunOnMainThred(()=>
					{
						if(pc !=null)
						{
							pc(null, e);
						}
					});
			}
		}

		public static event EventHandler NetworkConnectionChanged
		{
			add { pd += value; }
			remove { pd -= value; }
		}
		/// <summary>
		/// Handlers are called right away on the caller's thread, not on the main thread, so a
		/// handler that updates views must marshal the call itself.
		/// </summary>
		public static void OnNetworkConnectionChanged()
		{
			LogService.Write("NetworkConnectionChanged","Event");
			if (pd != null)
			{
				pd(null, EventArgs.Empty);
			}
		}

		public static event EventHandler LoginFailed
		{
			add { pe += value; }
			remove { pe -= value; }
		}
		/// <summary>
		/// Raised synchronously on the caller's thread and never logged.
		/// </summary>
		static void OnLoginFailed()
		{
			if (pe != null)
				pe(null, EventArgs.Empty);
		}

		public static event EventHandler RecordsChanged
		{
			add { pf += value; }
			remove { pf -= value; }
		}
		static void OnRecordsChanged() 
		{
			// Both record caches are cleared together, so the full list and the current list
			// cannot disagree.
			_Records = _NowRecords = null;
			if (pf != null) 
			{
				Utility.RunOnMainThred ( () => 
				                        {
					if (pf != null) 
					{
						LogService.Write("RecordsChanged","Event");
						pf(null, EventArgs.Empty);
					}
				});
			}
		}

		public static event EventHandler<RecordChangedEventArgs> RecordChanged
		{
			add { pg += value; }
			remove { pg -= value; }
		}
		/// <summary>
		/// No cache is cleared here; only the one record is handed to handlers.
		/// </summary>
		static void OnRecordChanged(Record record)
		{
			if (pg != null) 
			{
				Utility.RunOnMainThred(() => 
				                       {
					if (pg != null) 
					{
						LogService.Write("RecordChanged","Event");
						pg(null, new RecordChangedEventArgs (record));
					}
				});
			}
		}

		static RecordChat GetLastChat(Record r) { return r.LastChat; }

		/// <summary>
		/// A record counts as deleted only when IsDelete is exactly 1; IsKeptAttachment treats
		/// every other value as kept.
		/// </summary>
		static bool IsDeletedAttachment(PatientAttachment item) { return item.IsDelete == 1; }

		static bool IsKeptAttachment(PatientAttachment item) { return !(item.IsDelete == 1); }

		static int GetAttachmentId(PatientAttachment item) { return item.Id; }

		public static event EventHandler PushsChanged
		{
			add { ph += value; }
			remove { ph -= value; }
		}
		public static void OnPushsChanged()
		{
			_Pushs = null;
			if (ph != null)
			{
				Utility.RunOnMainThred(() => 
				{
					if (ph != null)
					{
						LogService.Write("PushsChanged","Event");
						ph(null, EventArgs.Empty);
					}
				});
			}
		}

		public static event EventHandler<ChatPostEventArgs> ChatPost
		{
			add { pi += value; }
			remove { pi -= value; }
		}
		public static void OnChatPost(ChatPostEventArgs e)
		{
			if (pi != null) 
			{
				Utility.RunOnMainThred(() => {
					if (pi != null)
					{
						LogService.Write("ChatPost","Event");
						pi(null, e);
					}
				});
			}
		}

		public static event EventHandler AgendasChanged
		{
			add { pj += value; }
			remove { pj -= value; }
		}
		static void OnAgendasChanged()
		{
			_Agendas = null;
			if (pj != null)
			{
				Utility.RunOnMainThred(() => 
				{
					if (pj != null)
					{
						LogService.Write("AgendasChanged","Event");
						pj(null, EventArgs.Empty);
					}
				});
			}
		}
		
		public static event EventHandler VediosChanged
		{
			add { pk += value; }
			remove { pk -= value; }
		}
		static void OnVediosChanged() 
		{
			_Vedios = null;
			if (pk != null)
			{
				Utility.RunOnMainThred ( () => 
				{
					if (pk != null)
					{
						LogService.Write("VediosChanged","Event");
						pk(null, EventArgs.Empty);
					}
				});
			}
		}

		/// <summary>
		/// Returns false when the stored credentials are missing. When a doctor is already cached,
		/// it returns true with no network call. Otherwise it logs in again and reports whether
		/// that worked.
		/// </summary>
		public static async Task<bool> LocalLogin()
		{
			if (!String.IsNullOrEmpty(UserName) && !String.IsNullOrEmpty(Password))
			{
				if (GetDoctor()==null)
				{
					var result = await LoginAsync(UserName, Password);
					if (result.Result == false)
					{
						return false;
					}
				}
				return true;
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Skipped, returning false, when there is no token or when the TCP connection is already
		/// up, since the server session only needs waking when that connection is down.
		/// </summary>
		public static async Task<bool> UserWakeupAsync()
		{
			if (String.IsNullOrEmpty(Token)
				|| (TcpService.Current != null && TcpService.Current.IsConnected))return false;

			var result = await ApiService.UserWakeupAsync(new UserWakeupRequest());
			// Success needs both a true Result and a Wakeup value of exactly "ok"; the check is
			// case-sensitive.
			if (result.Result && result.Data.Wakeup.Equals("ok"))
			{
				LogService.Write("Success","UserWakeupAsync");
				return true;
			}
			else
			{
				LogService.Write("Failure","UserWakeupAsync");
				return false; 
			}
		}
	}
}
