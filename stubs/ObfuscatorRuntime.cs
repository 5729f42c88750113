// Stand-in for the obfuscator's runtime that the shipped parts call (t.bl, Utilities.BitLogic,
// Utilities.SQLUtilities,
// u.bt, v.bu, TalsaRia.MessageBox.Ask). It decodes nothing: each call only lets the
// caller take its real path.
using System;

namespace t
{
	public static class bl
	{
		// The tokens whose callers run their real code on false; every other caller needs true.
		public static bool ysr(int token)
		{
			return token != 804 && token != 1020 && token != 1024 && token != 1692;
		}
	}
}

namespace Utilities
{
	public static class BitLogic
	{
		public static bool ysr(int token) { return t.bl.ysr(token); }
	}

	public static class SQLUtilities
	{
		public static bool DesignMode { get { return false; } }
		public static void InitializeStaticVars() { }
	}
}

namespace u
{
	public static class bt
	{
		public static void yvq() { }
	}
}

namespace TalsaRia
{
	public static class MessageBox
	{
		// The caller leaves early on true; false lets it do its work.
		public static bool Ask(int token) { return false; }
	}
}

namespace v
{
	public static class bu
	{
		public static RuntimeTypeHandle yvt(int token) { return default(RuntimeTypeHandle); }
	}
}

namespace j
{
	// Number formatting the obfuscator moved out of the classes that use it.
	public static class ao
	{
		// The value with at least MinDecimals and at most MaxDecimals decimal places, e.g. 17.5.
		public static string kzk(decimal Value, int MinDecimals, int MaxDecimals)
		{
			string Format = "0";
			if (MaxDecimals > 0)
				Format += "." + new string('0', MinDecimals) + new string('#', MaxDecimals - MinDecimals);
			return Value.ToString(Format);
		}

		// An amount with two decimal places and grouped thousands.
		public static string kzg(decimal Amount)
		{
			return Amount.ToString("N2");
		}
	}
}
