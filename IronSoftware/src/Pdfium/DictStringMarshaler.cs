using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace IronSoftware.Pdfium
{

    /// <summary>
    /// A converter class that provides several static methods for different kinds of conversions.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    internal class DictStringMarshaler : ICustomMarshaler
    {

        /// <summary>
        /// Element Separators, used to split the dictionary Key and Value into a single string.
        /// </summary>
        public const string ELEM_SEP = "(,IRON)";

        /// <summary>
        /// Key, Value seperator.
        /// </summary>
        public const string KEY_VALUE_SEP = "(:IRON)";

        /// <summary>
        /// A readonly static instance of <seealso cref="DictStringMarshaler"/>.
        /// </summary>
        public static readonly DictStringMarshaler Instance = new DictStringMarshaler();

        /// <summary>
        /// Gets a managed object back from the pointer.
        /// </summary>
        /// <param name="ptr">The ptr to convert back from</param>
        /// <returns>Assumed to be a Dictionary of String, String. That is decoded from the native form</returns>
        public static Dictionary<string, string> PointerToDict(IntPtr ptr)
        {
            // The cast only holds because MarshalNativeToManaged always builds a Dictionary or
            // returns null; a null pointer yields null here.
            return (Dictionary<string, string>)Instance.MarshalNativeToManaged(ptr);
        }

        /// <summary>
        /// Dictionary serialization.
        /// </summary>
        /// <param name="managedObject">Dictionary of string, string</param>
        public static IntPtr DictToPointer(Dictionary<string, string> managedObject)
        {
            // A null dictionary, or one that flattens to an empty or whitespace string, comes back
            // as IntPtr.Zero, so callers must accept a zero pointer.
            return Instance.MarshalManagedToNative(managedObject);
        }

        /// <summary>
        /// Returns an instance.
        /// </summary>
        public static ICustomMarshaler GetInstance(string cookie)
        {
            return Instance;
        }

        /// <summary>
        /// We don't need to do extra cleanup for managed objects here.
        /// </summary>
        public void CleanUpManagedData(object managedObj)
        {
            //No cleanup required
        }

        /// <summary>
        /// requires custom work to cleanup native data
        /// </summary>
        public void CleanUpNativeData(IntPtr pNativeData)
        {
            // Pointers handed out here come from StringMarshaler, so this free has to match
            // however ByteArrayMarshaler allocates them.
            Marshal.FreeHGlobal(pNativeData);
        }

        /// <summary>
        ///  We don't need this method
        /// </summary>
        public int GetNativeDataSize()
        {
            return 0;
        }

        /// <summary>
        /// Convert a managed object into its native form.
        /// </summary>
        /// <param name="managedObject">Assumed to be a Dictionary of String, String</param>
        /// <returns>A pointer to a string that represents the input Dictionary</returns>
        public IntPtr MarshalManagedToNative(object managedObject)
        {
            if (managedObject == null)
            {
                // A null argument maps to a null native pointer rather than an empty string.
                return IntPtr.Zero;
            }

            // attempt to cast managedObject to a Dictionary<string,string>
            // we bail if the object isnt or the dictionary is empty
            if (managedObject is Dictionary<string, string> dict)
            {
                var flatDict = DictionaryToString(dict);
                // An empty dictionary joins to "", which StringToPointer turns into IntPtr.Zero,
                // so native code sees no map instead of an empty one.
                return StringMarshaler.StringToPointer(flatDict);
            }
            // Any object that is not a Dictionary<string,string> is dropped silently as a zero
            // pointer.
            return System.IntPtr.Zero;
        }

        /// <summary>
        /// Utility method for transforming a Dictionary into a String containing elements separated by ELEM_SEP, and k/v pairs separated by KEY_VALUE_SEP.
        /// </summary>
        /// <param name="dict">A dict to transform</param>
        public static string DictionaryToString(Dictionary<string, string> dict)
        {
            // Keys and values are joined as-is, so text containing either separator cannot
            // round-trip. Example: {a:1, b:2} becomes "a(:IRON)1(,IRON)b(:IRON)2".
            return string.Join(ELEM_SEP, dict.ToArray().Select(x => x.Key + KEY_VALUE_SEP + x.Value));
        }

        /// <summary>
        /// Convert a native data object into its managed representation.
        /// </summary>
        /// <param name="pNativeData">Pointer to the memory that contains the native object</param>
        /// <returns>Dictionary of string string</returns>
        public object MarshalNativeToManaged(IntPtr pNativeData)
        {
            if (IntPtr.Zero == pNativeData)
            {
                return null;
            }

            var resultDecoded = StringMarshaler.PointerToString(pNativeData);
            // Empty elements are filtered out so a trailing or doubled ELEM_SEP does not produce a
            // blank entry.
            var raw = resultDecoded
                        .Split(new string[] { ELEM_SEP }, StringSplitOptions.None)
                        .Where(e => !string.IsNullOrEmpty(e));
            // Each element is expected to hold exactly one KEY_VALUE_SEP; an element without it
            // has no x[1] and ToDictionary throws IndexOutOfRangeException.
            var kvPairs = raw.Select(elem => elem.Split(new string[] { KEY_VALUE_SEP }, StringSplitOptions.None));
            // Extra separators inside an element are ignored past the second part, and a repeated
            // key makes ToDictionary throw ArgumentException.
            var dict = kvPairs.ToDictionary(x => x[0], x => x[1]);

            return dict;
        }
    }
}
