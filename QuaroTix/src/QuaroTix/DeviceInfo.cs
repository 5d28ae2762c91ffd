/*
 * Static helpers that read device facts: whether the API level is below 14, the line-1 phone
 * number and the name of the first Google account. Both string lookups fall back to an empty
 * string instead of throwing.
 */
using System;
using Android.Accounts;
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Telephony;
using Android.Content.PM;
using Android.Net;
using Java.Security;
using Android.Util;

namespace QuaroTix
{
    public class DeviceInfo
    {
        #region Properties

        /// <summary>
        /// Plain settable value; nothing in this class assigns it.
        /// </summary>
        public static string DeviceHWID
        {
            get;set;
        }

        #endregion

        #region API

        public static bool IsLowerThenIceCreamSandwich()
        {
            // API level 14 is Ice Cream Sandwich, so this is true only on earlier releases.
            return ((int)Android.OS.Build.VERSION.SdkInt) < 14;
        }

        public static string MyPhoneNumer(Android.App.Activity i_Context)
        {
            try
            {
                TelephonyManager tMgr = (TelephonyManager)i_Context.GetSystemService(Android.Content.Context.TelephonyService);
                string mPhoneNumber = tMgr.Line1Number;
                // A null or empty Line1Number maps to the empty string. Any exception, such as a
                // missing permission, also returns empty.
                return string.IsNullOrEmpty(mPhoneNumber) ? string.Empty : mPhoneNumber;
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static string MyEmail(Context context)
        {

            try
            {
                Account account = GetAccount(AccountManager.Get(context));
                if (account == null)
                {
                    return string.Empty;
                }
                else
                {
                    return account.Name;
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        #endregion

        #region Private

        private static Account GetAccount(AccountManager accountManager)
        {
            // Only accounts of type "com.google" are considered, and the first one returned is
            // used. When there are none this returns null, which MyEmail turns into an empty
            // string.
            Account[] accounts = accountManager.GetAccountsByType("com.google");
            Account account;
            if (accounts.Length > 0)
            {
                account = accounts[0];
            }
            else
            {
                account = null;
            }
            return account;
        }

        #endregion
    }
}
