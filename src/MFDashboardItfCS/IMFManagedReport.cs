/*
 * Defines the COM contract between a native host and a managed report viewer. The host places the
 * viewer in a parent window, gives it a report URL, and reports resizes and context changes
 * through IMFManagedReport. The viewer calls back through the IMFSSRSDataSource passed to
 * Initialize to get parameter values, account details, display settings and localized strings, and
 * to report readiness, errors and refresh state. The enums and Unicode sequential structs describe
 * report parameters as they cross the COM boundary.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using CyviRel.Common.Definitions;
namespace CyviRel.Client.MFDashboardItf
{
#pragma warning disable IDE1006
    [ComVisible(true)]
    public enum ReportLayoutHint
    {
        Portrait = 0,
        Landcsape = 1,
        Floating = 2
    }

    [ComVisible(true)]
    public enum SSRSParamType
    {
        Boolean = 0,
        /// <summary>
        /// Members after Boolean take implicit values one to four, so inserting a member renumbers
        /// those after it for native callers.
        /// </summary>
        DateTime,
        Float,
        Integer,
        String
    }

    [ComVisible(true), StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct SSRSParameterInfo
    {
        public string parameterName;
        public SSRSParamType parametertype;
        public bool canReceiveMultipleValues;
    }

    [ComVisible(true), StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct SSRSParameterValue
    {
        public bool valueSet;
        /// <summary>
        /// Marshalled as a SAFEARRAY of BSTR, so each value string crosses COM as a BSTR.
        /// </summary>
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
        public string[] valueStrings;
    }

    [ComVisible(true), StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct SSRSParameterValueFixedArray
    {
        /// <summary>
        /// ByValArray with SizeConst 64 embeds 64 entries inline, giving GetParameterValues35 a
        /// fixed-size form instead of the counted array of GetParameterValues.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public SSRSParameterValue[] values;
    }

    [ComVisible(true)]
    public enum SSRSZoomMode
    {
        FullPage = 0,
        PageWidth,
        Percent
    };

    /// <summary>
    /// With IUnknown-based binding, native callers reach methods by vtable slot in declaration
    /// order, so reordering or inserting methods breaks them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid(ComGuids.UUID_STRING_IMFManagedReport)]
    public interface IMFManagedReport
    {
        void Initialize(
            System.IntPtr parentWindowHwnd,
            int posX,
            int posY,
            int width,
            int height,
            IMFSSRSDataSource paramDataSource,
            ReportLayoutHint layoutHint,
            int networkTimeoutMs,
            int renderingTimeoutMs,
            int timeoutRetryCount
            );
        void Uninitialize();
        void NotifyResize(
            int posX,
            int posY,
            int width,
            int height
            );
        void SetSSRSContent(
            string url
            );
        void NotifyContextChange();
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid(ComGuids.UUID_STRING_IMFSSRSParamDataSource)]
    public interface IMFSSRSDataSource
    {
        void GetParameterValues(
            int parameterInfoCount,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] SSRSParameterInfo[] parameterInfos,
            out int parameterValueCount,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] out SSRSParameterValue[] parameterValues
            );
        void GetParameterValues35(
            int parameterInfoCount,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] SSRSParameterInfo[] parameterInfos,
            out int parameterValueCount,
            out SSRSParameterValueFixedArray parameterValues
            );
        string GetLocalizedString(int resID);
        void GetReportAccessAccountDetails(out string username, out string domain, out string password, out bool useFormsAuthentication);
        void GetDisplayProperties(out bool defaults, out SSRSZoomMode zoomMode, out int zoomPercent, out bool paramsVisible);
        void SetDisplayProperties(SSRSZoomMode zoomMode, int zoomPercent, bool paramsVisible);
        void NotifyReportReady();
        void NotifyError(string error);
        /// <summary>
        /// Reports failure as an integer code, beside the text form of NotifyError.
        /// </summary>
        void NotifyErrorHR(int error);
        /// <summary>
        /// Refresh is keyed by report URL, and QueryRefreshState polls completion for that same
        /// URL.
        /// </summary>
        void TriggerDatasetRefreshBasedOnURL(string url, out bool refreshStartedOrOngoing);
        void QueryRefreshState(string url, out bool isFinished);
    }
#pragma warning restore IDE1006
}
