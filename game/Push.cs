using System;
using System.Collections;
using UnityEngine;

namespace game
{
    public static class Push {
		public static void Init() {
			if(Platform.IsGoogle()) {
				SA_Singleton<GoogleCloudMessageService>.instance.InitPushNotifications();
			} else if (Platform.IsiOS()) {
			}
			
			if(Platform.IsAmazon()) {
				var adm = G.self.gameObject.AddComponentOnce<ADMClient>();
				adm.OnRegistered += OnAmazonPushIdLoaded;
				adm.Register();
			}
			else {
				UM_NotificationController.OnPushIdLoadResult += OnPushIdLoaded;
				SA_Singleton<UM_NotificationController>.Instance.RetrieveDevicePushId();
			}
		}

		private static void OnPushIdLoaded(UM_PushRegistrationResult res) {
			if (!res.IsSucceeded || res.deviceId == null || res.deviceId.Length == 0)
				return;

			G.self.StartCoroutine(SavePushId(res.deviceId));
		}

		private static void OnAmazonPushIdLoaded(ADMRegistrationResult res) {
			if (!res.success)
				return;

			G.self.StartCoroutine(SavePushId(res.reg_id));
		}

		private static IEnumerator SavePushId(string push_id) {
			var p = new RPC_REGISTER_PUSH_TOKEN();
			p.req.ticket       = G.RPC_TICKET;
			p.req.device_token = push_id;
			p.req.platform     = G.GetPlatform();

			yield return G.self.StartCoroutine(G.self.rpc.Call(p));
		}
    }

    public class ADMRegistrationResult {
		public string error;
		public string reg_id;
		
		public ADMRegistrationResult(string status) {
			var tmp = status.Split(':');
			var ok  = tmp[0] == "OK";
			
			reg_id = (!ok) ? null : tmp[1];
			error  = (ok) ? null : tmp[1];
		}
		
		public bool success { 
			get {
				return error == null && reg_id != null;
			} 
		}
	}
	
	public class ADMClient : MonoBehaviour {
		public Action<ADMRegistrationResult> OnRegistered;
		
		public void Register() {
	#if UNITY_ANDROID	
			bool as_local = false;
			ApplyNotificationSettings();
			using (var call = new AndroidJavaClass("com.lorvonix.utils.adm.ADMPlugin")) {
				call.CallStatic("register", gameObject.name, as_local);
			}
	#endif		
		}
		
		void _ADMRegistrationCallback(string status) {
			if(OnRegistered != null)
				OnRegistered(new ADMRegistrationResult(status));
		}
		
		private void ApplyNotificationSettings() {
			AndroidNativeSettings.Instance.LocalNotificationSmallIcon.name = "notification_118x118";
			AndroidNativeSettings.Instance.PushNotificationSmallIcon.name  = "notification_118x118";
			
			SA_Singleton<GoogleCloudMessageService>.instance.InitPushNotifications();
		}
	} 
}
