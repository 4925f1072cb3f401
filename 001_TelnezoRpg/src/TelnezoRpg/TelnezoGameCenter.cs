/*
 * Forwards a login result, given as a numeric string, to the callback stored in SetOnLoginResult
 * on the singleton instance.
 */
using UnityEngine;
using TelnezoRpg;

namespace TelnezoRpg
{
	public class TelnezoGameCenter : MonoBehaviourSingleton<TelnezoGameCenter>
	{
		public delegate void deleOnLoginResult(bool isSucc, int errorCode);
		public deleOnLoginResult SetOnLoginResult;

		public static bool IsLoggedIn()
		{
			return false;
		}

		public static string UserId()
		{
			return string.Empty;
		}

		public static string AccToken()
		{
            return string.Empty;
        }

		public void Login()
		{
		}

		public void Logout()
		{
		}

		public void LoginComplete(string data)
		{
			// data must parse as an integer, and 0 counts as success, so "0" gives (true, 0) and
			// "7" gives (false, 7).
			int error = int.Parse(data);

			if (TelnezoGameCenter.instance.SetOnLoginResult != null)
			{
				TelnezoGameCenter.instance.SetOnLoginResult(error == 0, error);
			}
		}
	}
}
