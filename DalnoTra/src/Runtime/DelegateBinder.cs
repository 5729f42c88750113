/*
 * Fills a type's delegate fields at run time. BindDelegates resolves a type by metadata token from
 * ManifestModule. For each of the type's public fields, it derives a method token from the field's
 * own token, resolves that method and stores a delegate of the same resolved type bound to it. The
 * static constructor must have set ManifestModule first, and it runs Initialize before doing so.
 * Each reflection step sits in its own wrapper marked NoInlining, so it stays a separate call.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

using DalnoTra;

namespace DalnoTra.Runtime
{
  internal class DelegateBinder
  {
    internal delegate void ObjectCallback(object o);

    internal static object ManifestModule;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void BindDelegates(int typemdt)
    {
      // Adding the fixed constant to the argument gives the full token that ResolveType expects.
      // An unknown token makes the resolve throw.
      Type DelegateType = ResolveType(ManifestModule, 33554432 + typemdt);
      FieldInfo[] Fields = DelegateType.GetFields();

      for (int Index = 0; Index < Fields.Length; Index++)
      {
        FieldInfo Field = Fields[Index];
        // Each method is found at a fixed offset from its field's own metadata token, so the two
        // tokens must keep that distance.
        MethodInfo Method = (MethodInfo)ResolveMethod(ManifestModule, GetMetadataToken(Field) + 100663296);
        // The null target means each field is set as a static field.
        SetFieldValue(Field, null, (MulticastDelegate)CreateDelegate(DelegateType, Method));
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static DelegateBinder()
    {
      Initialize();
      // The module is taken from the assembly that declares the type behind the given handle
      // token.
      ManifestModule = GetManifestModule(GetTypeFromHandle(GetTypeHandle(33554822)).Assembly);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static Type ResolveType(object e, int f)
    {
      return ((System.Reflection.Module)e).ResolveType(f);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetMetadataToken(object e)
    {
      return ((System.Reflection.MemberInfo)e).MetadataToken;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ResolveMethod(object e, int f)
    {
      return ((System.Reflection.Module)e).ResolveMethod(f);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object CreateDelegate(Type e, object f)
    {
      // This throws if the method's signature cannot bind to the delegate type.
      return Delegate.CreateDelegate(e, (MethodInfo)f);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetFieldValue(object e, object f, object g)
    {
      ((System.Reflection.FieldInfo)e).SetValue(f, g);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool AlwaysTrue()
    {
      return true;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool AlwaysFalse()
    {
      return false;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void Initialize()
    {
      u.bt.yvq();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static RuntimeTypeHandle GetTypeHandle(int token)
    {
      return v.bu.yvt(token);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static Type GetTypeFromHandle(RuntimeTypeHandle e)
    {
      return Type.GetTypeFromHandle(e);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetManifestModule(object e)
    {
      return ((Assembly)e).ManifestModule;
    }
  }
}
