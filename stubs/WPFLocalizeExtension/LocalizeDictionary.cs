// Stand-in for the WPFLocalizeExtension package, which the package registry here does not serve.
// It holds only what Alrolio.Report calls: the dictionary instance, its culture, and the look-up
// of one resource in the resources "<assembly>.<dictionary>" of a loaded assembly.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;

namespace WPFLocalizeExtension.Engine
{
	public class LocalizeDictionary
	{
		static readonly LocalizeDictionary _instance = new LocalizeDictionary();
		CultureInfo _culture;

		public static LocalizeDictionary Instance
		{
			get { return _instance; }
		}

		/// <summary>
		/// The culture of the look-ups; the current UI culture until one is set.
		/// </summary>
		public CultureInfo Culture
		{
			get { return _culture ?? CultureInfo.CurrentUICulture; }
			set { _culture = value; }
		}

		/// <summary>
		/// The resource key of the dictionary in the named assembly for the culture, or null when
		/// no such assembly is loaded or the dictionary has no such key.
		/// </summary>
		public object GetLocalizedObject(string assembly, string dictionary, string key, CultureInfo culture)
		{
			Assembly resourceAssembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(any => any.GetName().Name == assembly);
			if (resourceAssembly == null)
				return null;
			return new ResourceManager(assembly + "." + dictionary, resourceAssembly).GetObject(key, culture);
		}
	}
}
