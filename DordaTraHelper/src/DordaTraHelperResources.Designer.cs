using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace DordaTraHelper
{
	/// <summary>
	/// Strongly typed access to the helper's resources
	/// </summary>
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
	[DebuggerNonUserCode]
	public class DordaTraHelperResources
	{
		private static ResourceManager? resourceMan;
		private static CultureInfo? resourceCulture;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("DordaTraHelper.DordaTraHelperResources", typeof(DordaTraHelperResources).Assembly);
				}
				return resourceMan;
			}
		}

		public static string? DORDATRA_CONFIG_ENABLE_SCREEN_CAPTURE => ResourceManager.GetString("DORDATRA_CONFIG_ENABLE_SCREEN_CAPTURE", resourceCulture);

		public static string? DORDATRA_CONFIG_EXTENSION_UI => ResourceManager.GetString("DORDATRA_CONFIG_EXTENSION_UI", resourceCulture);

		public static string? DORDATRA_CONFIG_INSTALL_EXTENSION => ResourceManager.GetString("DORDATRA_CONFIG_INSTALL_EXTENSION", resourceCulture);

		public static string? DORDATRA_CONFIG_LOGGING => ResourceManager.GetString("DORDATRA_CONFIG_LOGGING", resourceCulture);

		public static string? DORDATRA_CONFIG_PORT => ResourceManager.GetString("DORDATRA_CONFIG_PORT", resourceCulture);

		public static string? DEX_ERROR_INSTANCE => ResourceManager.GetString("DEX_ERROR_INSTANCE", resourceCulture);

		public static string? DEX_PAGELOAD_SAMPLE => ResourceManager.GetString("DEX_PAGELOAD_SAMPLE", resourceCulture);

		public static string? DEX_TTFB_SAMPLE => ResourceManager.GetString("DEX_TTFB_SAMPLE", resourceCulture);

		public static string? EDGEDX_LINUX_AGENT_EXE => ResourceManager.GetString("EDGEDX_LINUX_AGENT_EXE", resourceCulture);

		public static string? EDGEDX_LINUX_SDK_DLL => ResourceManager.GetString("EDGEDX_LINUX_SDK_DLL", resourceCulture);

		public static string? EDGEDX_LINUX_SDK_MODULE_NAME => ResourceManager.GetString("EDGEDX_LINUX_SDK_MODULE_NAME", resourceCulture);

		public static string? EDGEDX_WINDOWS_AGENT_EXE => ResourceManager.GetString("EDGEDX_WINDOWS_AGENT_EXE", resourceCulture);

		public static string? EDGEDX_WINDOWS_SDK_DLL => ResourceManager.GetString("EDGEDX_WINDOWS_SDK_DLL", resourceCulture);

		public static string? EDGEDX_WINDOWS_SDK_MODULE_NAME => ResourceManager.GetString("EDGEDX_WINDOWS_SDK_MODULE_NAME", resourceCulture);

		public static string? HARD_NAVIGATION_TYPE => ResourceManager.GetString("HARD_NAVIGATION_TYPE", resourceCulture);

		public static string? INDEX_ERRORS => ResourceManager.GetString("INDEX_ERRORS", resourceCulture);

		public static string? INDEX_NAVIGATION => ResourceManager.GetString("INDEX_NAVIGATION", resourceCulture);

		public static string? SOFT_NAVIGATION_TYPE => ResourceManager.GetString("SOFT_NAVIGATION_TYPE", resourceCulture);

		public static byte[] WEB_ERROR_CLASSIFICATION
		{
			get
			{
				object? value = ResourceManager.GetObject("WEB_ERROR_CLASSIFICATION", resourceCulture);
				return (byte[])value!;
			}
		}

		public static string? WEB_NAVIGATION_ERROR => ResourceManager.GetString("WEB_NAVIGATION_ERROR", resourceCulture);

		public static string? WEB_REQUEST_ERROR => ResourceManager.GetString("WEB_REQUEST_ERROR", resourceCulture);

		public static string? WEB_REQUEST_HTTP_STATUS_ERROR => ResourceManager.GetString("WEB_REQUEST_HTTP_STATUS_ERROR", resourceCulture);
	}
}
