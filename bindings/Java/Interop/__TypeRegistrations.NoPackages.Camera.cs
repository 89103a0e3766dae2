/*
 * Registers an empty set of Java package-to-type mappings with the type manager, and resolves a
 * mapped Java type name to a .NET Type.
 */
using System;
using System.Linq;
using Android.Runtime;
using Java.Lang;

namespace Java.Interop
{
	internal class __TypeRegistrations
	{
        public static void RegisterPackages()
		{
            TypeManager.RegisterPackages (
                new string[]{  },
                new Converter<string,Type>[]{  }
            );
		}

        static Type Lookup(string[] mappings, string javaType)
        {
            var type = TypeManager.LookupTypeMapping(mappings, javaType);

            // An unmapped Java name returns null without calling Type.GetType.
            if (type == null)
                return null;

            return System.Type.GetType(type);
            }
        }
    }
