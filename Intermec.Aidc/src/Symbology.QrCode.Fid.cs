/*
 * Makes the constants of the Java QrCode.Fid class available as C# compile-time values, each tied
 * to its Java field by Register.
 */
using System;

using Android.Runtime;

namespace Intermec.Aidc {
	public partial class Symbology {
		public partial class QrCode {
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$QrCode$Fid", DoNotGenerateAcw=true)]
			public partial class Fid : global::Java.Lang.Object {
				[Register ("ACTIVATION")]
				public const sbyte Activation = 64;

				[Register ("CODE_MARK")]
				public const sbyte CodeMark = 72;

				[Register ("INVERSE_VIDEO")]
				public const sbyte InverseVideo = 66;

				[Register ("STRUCTURED_APPEND")]
				public const sbyte StructuredAppend = 69;

				[Register ("STRUCTURED_APPEND_HEADER_TRANSMISSION")]
				public const sbyte StructuredAppendHeaderTransmission = 70;

				/// <summary>
				/// Some values here equal those in Postnet.Fid, but the two sets are separate
				/// constants scoped to each class.
				/// </summary>
				[Register ("UDSI")]
				public const sbyte Udsi = -64;
			}
		}
	}
}
