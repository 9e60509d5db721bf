using System;
using System.Text;


using System.Security.Principal;
using System.Security.Cryptography;
using System.Threading;
using System.IO;
using System.Diagnostics;
using System.Resources;

using System.Reflection;
using System.ComponentModel;

using Microsoft.Win32;
using System.Data;

using System.Web.Services.Protocols;
using System.Web.Services.Description;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Licensing
{
	partial class ActivationLicenseProvider : LicenseProvider
	{
		internal partial class ActivationService : SoapHttpClientProtocol
		{
			[SoapDocumentMethod("http://tempuri.org/Activate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
			[return: XmlElement(DataType="base64Binary")]
			public byte[] Activate([XmlElement(DataType="base64Binary")] byte[] license)
			{
				object[] results = base.Invoke("Activate", new object[] { license });
				return (byte[])results[0];
			}
			public IAsyncResult BeginActivate(byte[] license, AsyncCallback callback, object asyncState)
			{
				return BeginInvoke("Activate", new object[] { license }, callback, asyncState);
			}
			public byte[] EndActivate(IAsyncResult asyncResult)
			{
				object[] results = EndInvoke(asyncResult);
				return (byte[])results[0];
			}
			public void ActivateAsync(byte[] license)
			{
				ActivateAsync(license, null);
			}
			public void ActivateAsync(byte[] license, object userState)
			{
				if (activateCallback == null)
				{
					activateCallback = new SendOrPostCallback(OnActivateCompleted);
				}
				InvokeAsync("Activate", new object[] { license }, activateCallback, userState);
			}
			private void OnActivateCompleted(object arg)
			{
				if (activateCompletedHandler != null)
				{
					InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
					activateCompletedHandler(this, new ActivateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
				}
			}
			public void CancelActivateAsync(object userState)
			{
				CancelAsync(userState);
			}
		}
		[GeneratedCode("wsdl", "2.0.50727.42"), DebuggerStepThrough, DesignerCategory("code")]
		internal class ActivateCompletedEventArgs : AsyncCompletedEventArgs
		{
			private object[] results;
			internal ActivateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
				: base(exception, cancelled, userState)
			{
				this.results = results;
			}
			public byte[] Result
			{
				get
				{
					base.RaiseExceptionIfNecessary();
					return (byte[])results[0];
				}
			}
		}
		private class LicenseCheckWorker
		{
			internal Timer ReminderTimer;
			private TrialPolicy settings;
			private Assembly assembly;
			public LicenseCheckWorker(TrialPolicy settings, Assembly assembly)
			{
				this.assembly = assembly;
				this.settings = settings;
			}
			internal void OnTick(object arg)
			{
				try
				{
					ReminderTimer.Dispose();
				}
				catch
				{
				}
				try
				{
					Services2.SharedState.Instance.Log(Codes.Endpoint.TrialExpired);
					if (Services2.SharedState.Instance.GetReminderStatus() == global::b.ReminderStatus.TenDaysLeft)
					{
						Services2.SharedState.Instance.ShowFirstReminder(Services2.SharedState.Instance.GetKey());
					}
					if (Services2.SharedState.Instance.GetReminderStatus() == global::b.ReminderStatus.OneDayLeft)
					{
						Services2.SharedState.Instance.ShowFinalReminder(Services2.SharedState.Instance.GetKey());
					}
					if (settings.ShowExpiryMessage)
					{
						ReminderTick.ReminderTimer = new Timer(new TimerCallback(new ReminderTick().OnTick), null, 90000, 30000);
						if (settings.TerminateOnExpiry)
						{
							try
							{
								ActivationLicenseProvider.EnableWindow(Process.GetCurrentProcess().MainWindowHandle, false);
							}
							catch
							{
							}
						}
						string message = settings.ExpiryMessage;
						ShowMessage(message);
					}
					if (settings.TerminateOnExpiry)
					{
						try
						{
							TerminateProcess(GetCurrentProcessHandle(), 1);
						}
						catch
						{
						}
					}
				}
				catch
				{
				}
			}
		}
		private class ReminderTick
		{
			internal static System.Threading.Timer ReminderTimer;
			public ReminderTick()
			{
			}
			internal void OnTick(object arg)
			{
				ReminderTimer.Dispose();
				try
				{
					TerminateProcess(GetCurrentProcessHandle(), 1);
				}
				catch
				{
				}
			}
		}
		internal class ExpiryChecker
		{
			internal Timer ReminderTimer;
			internal int MaxAttempts;
			internal int AttemptCount;
			internal UsageTracker usageTracker;
			private TrialPolicy settings;
			private TrialState state;
			private Type moduleType;
			private byte[] primaryData;
			private byte[] secondaryData;
			public ExpiryChecker(TrialPolicy settings, TrialState state, Type moduleType, byte[] primaryData, byte[] secondaryData)
			{
				this.primaryData = new byte[0];
				this.secondaryData = new byte[0];
				this.settings = settings;
				this.state = state;
				this.moduleType = moduleType;
				this.primaryData = primaryData;
				this.secondaryData = secondaryData;
			}
			internal void OnTick(object arg)
			{
				string text;
				string s;
				RegistryKey registryKey;
				RegistryKey registryKey2;
				FileStream fileStream;
				byte[] bytes;
				string text2;
				bool flag = false;
				try
				{
					Monitor.Enter(LicenseLock, ref flag);
					if (DateTime.Compare(DateTime.Now, state.LastRunDate) >= 0)
					{
						state.LastRunDate = DateTime.Now;
						try
						{
							text = LicenseStrings.RegistryRoot;
							s = ProductKeyName + Resources2.StringLookup.GetString2(47048);
							registryKey = Registry.CurrentUser;
							if (IsLegacyWindows())
							{
								registryKey = Registry.LocalMachine;
							}
							registryKey2 = registryKey.OpenSubKey(text + s, false);
							if (registryKey2 == null)
							{
								registryKey = Registry.CurrentUser;
								if (IsLegacyWindows())
								{
									registryKey = Registry.LocalMachine;
								}
								registryKey2 = registryKey.CreateSubKey(text + s);
							}
							registryKey = Registry.CurrentUser;
							if (IsLegacyWindows())
							{
								registryKey = Registry.LocalMachine;
							}
							registryKey2 = registryKey.OpenSubKey(text + s, true);
							if (registryKey2 != null)
							{
								registryKey2.SetValue(Resources2.StringLookup.GetString2(47054), state.SerializeAndEncrypt(primaryData, secondaryData));
								registryKey2.Close();
							}
						}
						catch
						{
						}
						try
						{
							if (Resources2.StringLookup.GetAssemblyLocation(moduleType.Assembly).ToString().Length > 0 && File.Exists(Resources2.StringLookup.GetAssemblyLocation(moduleType.Assembly).ToString()))
							{
								WriteLicenseFile(Path.GetDirectoryName(Resources2.StringLookup.GetAssemblyLocation(moduleType.Assembly).ToString()), LicenseFileName, state.SerializeAndEncrypt(primaryData, secondaryData));
							}
						}
						catch
						{
						}
						try
						{
							fileStream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + LicenseStrings.DataFolder + LicenseFileName, FileMode.Create, FileAccess.ReadWrite);
							bytes = Encoding.Unicode.GetBytes(state.SerializeAndEncrypt(primaryData, secondaryData));
							fileStream.Write(bytes, 0, bytes.Length);
							fileStream.Close();
						}
						catch
						{
						}
					}
					if (state.LastRunDate >= settings.ExpiryDate)
					{
						usageTracker.RunCount++;
						AttemptCount++;
						if (settings.UseAttemptLimit && MaxAttempts == AttemptCount || !settings.UseAttemptLimit && AttemptCount > 0)
						{
							try
							{
								Services2.SharedState.Instance.Log(Codes.Endpoint.TrialExpired);
								if (Services2.SharedState.Instance.GetReminderStatus() == global::b.ReminderStatus.TenDaysLeft)
								{
									Services2.SharedState.Instance.ShowFirstReminder(Services2.SharedState.Instance.GetKey());
								}
								if (Services2.SharedState.Instance.GetReminderStatus() == global::b.ReminderStatus.OneDayLeft)
								{
									Services2.SharedState.Instance.ShowFinalReminder(Services2.SharedState.Instance.GetKey());
								}
								ReminderTimer.Dispose();
								if (settings.ShowDateExpiredMessage)
								{
									text2 = settings.DateExpiredMessage;
									text2 = text2.Replace(LicenseStrings.ExpiryDateToken, settings.ExpiryDate.ToString());
									text2 = text2.Replace(LicenseStrings.CurrentDateToken, DateTime.Now.ToString());
									if (settings.TerminateOnExpiry)
									{
										ReminderTick.ReminderTimer = new Timer(new TimerCallback(new ReminderTick().OnTick), null, 90000, 30000);
										try
										{
											ActivationLicenseProvider.EnableWindow(Process.GetCurrentProcess().MainWindowHandle, false);
										}
										catch
										{
										}
									}
									ShowMessage(text2);
								}
								if (settings.TerminateOnExpiry)
								{
									try
									{
										TerminateProcess(GetCurrentProcessHandle(), 1);
									}
									catch
									{
									}
								}
							}
							catch
							{
							}
						}
					}
				}
				finally
				{
					if (flag)
					{
						Monitor.Exit(LicenseLock);
					}
				}
			}
		}
		internal class UsageTracker
		{
			internal Timer ReminderTimer;
			private TrialPolicy settings;
			private TrialState state;
			internal int RunLimit;
			internal int RunCount;
			internal ExpiryChecker expiryChecker;
			private Type moduleType;
			private byte[] primaryData;
			private byte[] secondaryData;
			public UsageTracker(TrialPolicy settings, TrialState state, Type moduleType, byte[] primaryData, byte[] secondaryData)
			{
				this.primaryData = new byte[0];
				this.secondaryData = new byte[0];
				this.settings = settings;
				this.state = state;
				this.moduleType = moduleType;
				this.primaryData = primaryData;
				this.secondaryData = secondaryData;
			}
			internal void OnTick(object arg)
			{
				string text;
				string s;
				RegistryKey registryKey;
				RegistryKey registryKey2;
				FileStream fileStream;
				byte[] bytes;
				bool flag = false;
				try
				{
					Monitor.Enter(LicenseLock, ref flag);
					int daysUsed = state.DaysUsed;
					int daysUsed2 = state.DaysUsed;
					DateTime now = DateTime.Now;
					if (daysUsed != daysUsed2 + Math.Abs(now.Subtract(state.LastCountDate).Days))
					{
						state.DaysUsed = state.DaysUsed + Math.Abs(DateTime.Now.Subtract(state.LastCountDate).Days);
						DateTime today = DateTime.Now;
						state.LastCountDate = new DateTime(today.Year, today.Month, today.Day);
						Services2.SharedState.Instance.SaveDaysUsed(state.DaysUsed);
						try
						{
							text = LicenseStrings.RegistryRoot;
							s = ProductKeyName + Resources2.StringLookup.GetString2(47060);
							registryKey = Registry.CurrentUser;
							if (ActivationLicenseProvider.IsLegacyWindows())
							{
								registryKey = Registry.LocalMachine;
							}
							registryKey2 = registryKey.OpenSubKey(text + s, false);
							if (registryKey2 == null)
							{
								registryKey = Registry.CurrentUser;
								if (IsLegacyWindows())
								{
									registryKey = Registry.LocalMachine;
								}
								registryKey2 = registryKey.CreateSubKey(text + s);
							}
							registryKey = Registry.CurrentUser;
							if (IsLegacyWindows())
							{
								registryKey = Registry.LocalMachine;
							}
							registryKey2 = registryKey.OpenSubKey(text + s, true);
							if (registryKey2 != null)
							{
								registryKey2.SetValue(Resources2.StringLookup.GetString2(47066), state.SerializeAndEncrypt(primaryData, secondaryData));
								registryKey2.Close();
							}
						}
						catch
						{
						}
						try
						{
							if (Resources2.StringLookup.GetAssemblyLocation(moduleType.Assembly).ToString().Length > 0 && File.Exists(Resources2.StringLookup.GetAssemblyLocation(moduleType.Assembly).ToString()))
							{
								WriteLicenseFile(Path.GetDirectoryName(Resources2.StringLookup.GetAssemblyLocation(moduleType.Assembly).ToString()), LicenseFileName, state.SerializeAndEncrypt(primaryData, secondaryData));
							}
						}
						catch
						{
						}
						try
						{
							fileStream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + LicenseStrings.DataFolder + LicenseFileName, FileMode.Create, FileAccess.ReadWrite);
							bytes = Encoding.Unicode.GetBytes(state.SerializeAndEncrypt(primaryData, secondaryData));
							fileStream.Write(bytes, 0, bytes.Length);
							fileStream.Close();
						}
						catch
						{
						}
					}
					if (state.DaysUsed > settings.MaxDays)
					{
						expiryChecker.AttemptCount++;
						RunCount++;
						if (settings.UseAttemptLimit && RunLimit == RunCount || !settings.UseAttemptLimit && RunCount > 0)
						{
							try
							{
								Services2.SharedState.Instance.Log(Codes.Endpoint.TrialExpired);
								if (Services2.SharedState.Instance.GetReminderStatus() == global::b.ReminderStatus.TenDaysLeft)
								{
									Services2.SharedState.Instance.ShowFirstReminder(Services2.SharedState.Instance.GetKey());
								}
								if (Services2.SharedState.Instance.GetReminderStatus() == global::b.ReminderStatus.OneDayLeft)
								{
									Services2.SharedState.Instance.ShowFinalReminder(Services2.SharedState.Instance.GetKey());
								}
								ReminderTimer.Dispose();
								if (settings.ShowDaysExpiredMessage)
								{
									int num = settings.MaxDays - state.DaysUsed;
									if (num < 0)
									{
										num = 0;
									}
									string text2 = settings.DaysExpiredMessage;
									text2 = text2.Replace(LicenseStrings.DaysUsedToken, state.DaysUsed.ToString());
									text2 = text2.Replace(LicenseStrings.DaysAllowedToken, settings.MaxDays.ToString());
									text2 = text2.Replace(LicenseStrings.DaysLeftToken, num.ToString());
									if (settings.TerminateOnExpiry)
									{
										ReminderTick.ReminderTimer = new Timer(new TimerCallback(new ReminderTick().OnTick), null, 90000, 30000);
										try
										{
											ActivationLicenseProvider.EnableWindow(Process.GetCurrentProcess().MainWindowHandle, false);
										}
										catch
										{
										}
									}
									ShowMessage(text2);
								}
								if (settings.TerminateOnExpiry)
								{
									try
									{
										TerminateProcess(GetCurrentProcessHandle(), 1);
									}
									catch
									{
									}
								}
							}
							catch
							{
							}
						}
					}
				}
				finally
				{
					if (flag)
					{
						Monitor.Exit(LicenseLock);
					}
				}
			}
		}
		private partial class LicenseRecord
		{
			internal Timer ReminderTimer;
			private TrialPolicy policy;
			private TrialState state;
			private Type hostType;
			private byte[] keyBlob;
			private byte[] saltBlob;
			public LicenseRecord(TrialPolicy policy, TrialState state, Type hostType, byte[] keyBlob, byte[] saltBlob)
			{
				this.keyBlob = new byte[0];
				this.saltBlob = new byte[0];
				this.policy = policy;
				this.state = state;
				this.hostType = hostType;
				this.keyBlob = keyBlob;
				this.saltBlob = saltBlob;
			}
		}
	}
}
