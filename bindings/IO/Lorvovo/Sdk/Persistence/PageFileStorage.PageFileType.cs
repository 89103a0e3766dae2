/*
 * Exposes the Java enum constants DOCUMENT, ORIGINAL and UNFILTERED_DOCUMENT of PageFileType as
 * static .NET properties. Each property reads the matching static field of the Java enum class
 * through the shared _members table declared in the other part of this class.
 */
using Android.Runtime;
using IO.Lorvovo.Sdk.Persistence;

namespace IO.Lorvovo.Sdk.Persistence
{
    public sealed partial class PageFileStorage
    {
        /// <summary>
        /// Mapping between .NET and Java enum IO.Lorvovo.Sdk.Persistence.PageFileStorage.PageFileType
        /// </summary>
        public sealed partial class PageFileType
        {
            [Register("DOCUMENT")]
            public static PageFileType Document
            {
                // Every read looks up the static field again by name and JNI type descriptor.
                // TransferLocalRef hands the returned local reference to the wrapper, so nothing
                // here has to delete it.
                get { return GetObject<PageFileType>(_members.StaticFields.GetObjectValue("DOCUMENT.Lio/lorvovo/sdk/persistence/PageFileStorage$PageFileType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Register("ORIGINAL")]
            public static PageFileType Original
            {
                get { return GetObject<PageFileType>(_members.StaticFields.GetObjectValue("ORIGINAL.Lio/lorvovo/sdk/persistence/PageFileStorage$PageFileType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Register("UNFILTERED_DOCUMENT")]
            public static PageFileType UnfilteredDocument
            {
                get { return GetObject<PageFileType>(_members.StaticFields.GetObjectValue("UNFILTERED_DOCUMENT.Lio/lorvovo/sdk/persistence/PageFileStorage$PageFileType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
        }
    }
}
