/*
 * Checks the shared interop definitions: the COM GUID constants parse, are distinct and match the
 * interface GUIDs, the version strings join the version numbers, and a parameter struct marshals
 * into the expected native layout.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using CyviRel.Common.Definitions;
using Xunit;

namespace CyviRel.Client.MFDashboardItf.Tests
{
    public class ContractTests
    {
        [Fact]
        public void ComGuidsAreDistinctGuidsAndNameTheInterfaces()
        {
            // Only const fields are taken; Guid.Parse throws on a malformed one, failing the test.
            var guids = typeof(ComGuids).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.IsLiteral)
                .Select(f => Guid.Parse((string)f.GetRawConstantValue()))
                .ToList();

            Assert.NotEmpty(guids);
            // Any repeated GUID makes the Distinct count smaller than the list count.
            Assert.Equal(guids.Count, guids.Distinct().Count());
            Assert.Equal(Guid.Parse(ComGuids.UUID_STRING_IMFManagedReport), typeof(IMFManagedReport).GUID);
            Assert.Equal(Guid.Parse(ComGuids.UUID_STRING_IMFSSRSParamDataSource), typeof(IMFSSRSDataSource).GUID);
        }

        [Fact]
        public void VersionStringsAgreeWithVersionNumbers()
        {
            var numbers = new[] { VersionInfo.M_MAJOR_VERSION, VersionInfo.M_MINOR_VERSION, VersionInfo.M_BUILD_NUMBER, VersionInfo.M_PATCH_NUMBER };

            Assert.Equal(VersionInfo.M_VERSION_STRING, string.Join(".", numbers));
            Assert.Equal(VersionInfo.M_VERSION_STRING_WITH_UNDERSCORES, string.Join("_", numbers));
        }

        [Fact]
        public void ParameterInfoMarshalsInTheDeclaredNativeLayout()
        {
            var info = new SSRSParameterInfo { parameterName = "Year", parametertype = SSRSParamType.Integer, canReceiveMultipleValues = true };
            IntPtr memory = Marshal.AllocHGlobal(Marshal.SizeOf<SSRSParameterInfo>());
            try
            {
                // The memory is freshly allocated, so there is no old structure to delete.
                Marshal.StructureToPtr(info, memory, false);

                // Expected layout: the string pointer comes first, the 4-byte enum sits at pointer
                // size, and the bool follows as a 4-byte 1 for true.
                Assert.Equal("Year", Marshal.PtrToStringUni(Marshal.ReadIntPtr(memory, 0)));
                Assert.Equal(3, Marshal.ReadInt32(memory, IntPtr.Size));
                Assert.Equal(1, Marshal.ReadInt32(memory, IntPtr.Size + 4));
                // Frees the unmanaged string copy made by StructureToPtr; FreeHGlobal alone would
                // leak it.
                Marshal.DestroyStructure<SSRSParameterInfo>(memory);
            }
            finally
            {
                Marshal.FreeHGlobal(memory);
            }
        }
    }
}
