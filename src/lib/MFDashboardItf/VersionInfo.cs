/*
 * Holds version and product metadata as compile-time constants, giving the version both as
 * separate numbers and as dotted and underscored strings.
 */
using System;
namespace CyviRel.Common.Definitions
{
#pragma warning disable IDE1006
    public class VersionInfo
    {
        /// <summary>
        /// Const values are copied into referencing assemblies at compile time, so those assemblies
        /// must be rebuilt to see a change.
        /// </summary>
        public const Int32 M_MAJOR_VERSION = 23;
        public const Int32 M_MINOR_VERSION = 6;
        public const Int32 M_BUILD_NUMBER = 12695;
        public const Int32 M_PATCH_NUMBER = 4;
        /// <summary>
        /// These strings repeat the four numbers above, and nothing derives one from the other.
        /// </summary>
        public const String M_VERSION_STRING = "23.6.12695.4";
        public const String M_VERSION_STRING_WITH_UNDERSCORES = "23_6_12695_4";
        public const String M_VERSION_INFO_COMMENTS = "";
        public const String M_VERSION_INFO_COMPANY_NAME = "M-Files Corporation";
        public const String M_VERSION_INFO_LEGAL_COPYRIGHT = "Copyright M-Files Corporation";
        public const String M_VERSION_INFO_LEGAL_TRADEMARKS = "M-Files is a registered trademark of M-Files Corporation.";
        public const String M_VERSION_INFO_PRIVATE_BUILD = "";
        public const String M_VERSION_INFO_PRODUCT_NAME = "M-Files";
        public const String M_VERSION_INFO_SPECIAL_BUILD = "";
    }
#pragma warning restore IDE1006
}
