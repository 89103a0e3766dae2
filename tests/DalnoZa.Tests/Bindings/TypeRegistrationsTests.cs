/*
 * Reflects on the Java.Interop.__TypeRegistrations class in the bindings assembly. It checks that
 * package registration runs and that the per-package lookup methods map Java type names, with $
 * between nested types, to their managed types. A name that isn't mapped, such as an outer type or
 * a deeper one, gives null.
 */
using System;
using System.Reflection;
using Xunit;

namespace DalnoZa.Tests.Bindings
{
    public class TypeRegistrationsTests
    {
        static readonly Type Registrations = typeof(Net.Lanmeno.Snap.Camera.PreviewBufferFrameHandlerFrame).Assembly.GetType("Java.Interop.__TypeRegistrations", true);

        static Type Lookup(string package, string javaType)
        {
            // A package such as "net/lanmeno/snap/camera" gives the method name
            // "lookup_net_lanmeno_snap_camera_package". It is static and non-public, so Invoke is
            // given null as its target.
            var lookup = Registrations.GetMethod("lookup_" + package.Replace('/', '_') + "_package", BindingFlags.NonPublic | BindingFlags.Static);
            return (Type)lookup.Invoke(null, new object[] { javaType });
        }

        [Fact]
        public void EveryPackageGetsItsLookup()
        {
            // Passes as long as the call throws nothing; there is no other assertion.
            Registrations.GetMethod("RegisterPackages").Invoke(null, null);
        }

        [Fact]
        public void JavaNamesMapToTheirManagedTypes()
        {
            Assert.Equal(typeof(Net.Lanmeno.Snap.Camera.PreviewBufferFrameHandlerFrame),
                Lookup("net/lanmeno/snap/camera", "net/lanmeno/snap/camera/PreviewBuffer$FrameHandler$Frame"));
            Assert.Equal(typeof(IO.Lorvovo.Sdk.Barcode.BarcodeAutoSnappingController.AutoSnappingCallbackCompanion),
                Lookup("io/lorvovo/sdk/barcode", "io/lorvovo/sdk/barcode/BarcodeAutoSnappingController$AutoSnappingCallback$Companion"));
        }

        [Fact]
        public void UnmappedJavaNameGivesNull()
        {
            Assert.Null(Lookup("net/lanmeno/snap/camera", "net/lanmeno/snap/camera/PreviewBuffer$FrameHandler"));
            Assert.Null(Lookup("net/lanmeno/snap/camera", "net/lanmeno/snap/camera/PreviewBuffer$FrameHandler$Frame$Extra"));
        }
    }
}
