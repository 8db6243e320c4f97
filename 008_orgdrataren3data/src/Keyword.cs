/*
 * Declares Keyword as a partial class over java.lang.Object, adding only a public no-argument
 * constructor that calls the base.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;


#pragma warning disable 1591

namespace org.drataren3.data
{
	[SourceFile("Keyword.java")]
	public partial class Keyword : global::java.lang.Object
	{
		/// <summary>
		/// NoInlining keeps this constructor out of callers' code, so it stays a separate stack
		/// frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(46)]
		public Keyword()
			: base()
		{
		}
	}
}
