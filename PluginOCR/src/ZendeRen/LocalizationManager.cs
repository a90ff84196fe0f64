/*
 * Keeps one shared ResourceManager, assigned through Resource, and uses it to switch the thread's
 * UI culture and put localized text on Windows Forms controls. SelectLanguage sets
 * CurrentUICulture, which the later lookups follow. UpdateControl walks a control tree and builds
 * each key from the control's Name, an underscore, and either its own Name or the name of one of
 * its non-public instance fields. Resource must be assigned before GetString or the update methods
 * run.
 */
namespace ZendeRen
{
	using System.Globalization;
	using System.Resources;
	using System.Threading;
	using System.Diagnostics;
	using System;
	using System.Windows.Forms;
	using System.Reflection;

	public static class LocalizationManager
	{
		#region "Local variables"

		/// <summary>
		/// Stays null until Resource is assigned.
		/// </summary>
		public static System.Resources.ResourceManager m_ResourceManager;
		#endregion

		#region "Constructores"

		static LocalizationManager()
		{
		}
		#endregion
		#region "Public properties"

		public static ResourceManager Resource
		{
			set
			{
				m_ResourceManager = value;
			}
		}
		#endregion

		#region "Properties"

		public static bool IsLanguageSupported(string LanguageString)
		{
			bool tempIsLanguageSupported = false;
			if (m_ResourceManager != null && LanguageString != null)
			{
				// Only sets for the specific culture itself count, because tryParents is false, so
				// a neutral or invariant fallback cannot make every culture look supported.
				foreach (CultureInfo cultureInfo in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
				{
					ResourceSet rsExists = m_ResourceManager.GetResourceSet(cultureInfo, true, false);
					if (rsExists != null)
					{
						Trace.WriteLine(cultureInfo.NativeName);
						// The comparison is ordinal, so "en-us" does not match "en-US".
						if (cultureInfo.IetfLanguageTag == LanguageString)
						{
							tempIsLanguageSupported = true;
							break;
						}
					}
				}
			}
			return tempIsLanguageSupported;
		}

		public static bool SelectLanguage(string languageString)
		{
			// An unknown or malformed name leaves ct null, so the "en-US" fallback below is taken.
			CultureInfo ct = null;
			try
			{
				ct = new CultureInfo(languageString);
			}
			catch (ArgumentException)
			{
			}
			// A name that parses is accepted even if no resources exist for it. A null name throws
			// ArgumentNullException, which the catch also handles, so it falls back to "en-US".
			if (ct != null)
				Thread.CurrentThread.CurrentUICulture = ct;
			else
			{
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
				MessageBox.Show("Language is not supported");
				return false;
			}
			return true;
		}

		public static string SelectedLanguage
		{
			get
			{
				return Thread.CurrentThread.CurrentUICulture.Name;
			}
		}
		#endregion

		#region "Public Methods"

		public static string GetString(string name)
		{
			// Uses the thread's current UI culture, so the result follows the last SelectLanguage
			// call.
			return m_ResourceManager.GetString(name);
		}

		private static bool EqualsTypeOrSubclassOf<TType>(Type t)
		{
			Type TTypeType = typeof(TType);
			return (t == TTypeType || t.IsSubclassOf(TTypeType));
		}

		public static void UpdateControl(Control ctrl)
		{
			UpdateControlText(ctrl);
			foreach (Control ctl in ctrl.Controls)
			{
				UpdateControl(ctl);
			}
		}
		public static void UpdateControlText(Control ctrl)
		{
			// A control named "form1" reads the key "form1_form1". A missing or empty entry leaves
			// its text unchanged.
			string ctrl_string = m_ResourceManager.GetString(ctrl.Name + "_" + ctrl.Name);
			if (!string.IsNullOrEmpty(ctrl_string))
			{
				ctrl.Text = ctrl_string;
			}
			Type myType = ctrl.GetType();
			FieldInfo[] myFieldInfo = myType.GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
			foreach (FieldInfo info in myFieldInfo)
			{
				// Field keys follow the same pattern as names like PluginOCR_ocrToolStripMenuItem.
				// Fields of any other type are skipped.
				ctrl_string = m_ResourceManager.GetString(ctrl.Name + "_" + info.Name);
				if (!string.IsNullOrEmpty(ctrl_string))
				{
					// The first matching type wins. A DataGridViewTextBoxColumn gets HeaderText
					// rather than Text.
					if (EqualsTypeOrSubclassOf<Control>(info.FieldType))
					{
						Control ctrl2 = (Control)(info.GetValue(ctrl));
						ctrl2.Text = ctrl_string;
					}
					else
						if (EqualsTypeOrSubclassOf<ToolStripItem>(info.FieldType))
						{
							ToolStripItem ctrlTool2 = (ToolStripItem)(info.GetValue(ctrl));
							ctrlTool2.Text = ctrl_string;
						}
						else
							if (EqualsTypeOrSubclassOf<MenuItem>(info.FieldType))
							{
								MenuItem ctrlMenu2 = (MenuItem)(info.GetValue(ctrl));
								ctrlMenu2.Text = ctrl_string;
							}
							else
								if (EqualsTypeOrSubclassOf<dwmGlassBar.glassBarItem>(info.FieldType))
								{
									dwmGlassBar.glassBarItem ctrlGlassButton = (dwmGlassBar.glassBarItem)(info.GetValue(ctrl));
									ctrlGlassButton.Text = ctrl_string;
								}
								else if (EqualsTypeOrSubclassOf<DataGridViewTextBoxColumn>(info.FieldType)) {
									DataGridViewTextBoxColumn column = (DataGridViewTextBoxColumn)(info.GetValue(ctrl));
									column.HeaderText = ctrl_string;
								}
				}
			}
		}
		#endregion
	}
}
