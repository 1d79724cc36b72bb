/*
 * Exposes the Java object's per-symbology settings objects to C# as read/write properties, one for
 * each barcode type that the Java class holds as an instance field. Each getter asks the JVM for
 * the field's current reference through _members and wraps it in the matching C# peer type. Each
 * setter turns the C# peer into a temporary JNI local reference, stores it into the Java field,
 * and then deletes that local reference. Nothing is cached on the C# side, so every access crosses
 * into Java, and the Java field stays the single source of the value.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Intermec.Aidc
{
	[global::Android.Runtime.Register("com/intermec/aidc/Symbology", DoNotGenerateAcw=true)]
	public partial class Symbology : global::Java.Lang.Object
	{
		/// <summary>
		/// Static, so one slot is shared by every Symbology instance; it starts out null.
		/// </summary>
		private static Delegate cb_ResetFactoryDefault;
		/// <summary>
		/// The Register name must match the Java field name exactly, because it ties this property
		/// to that field on the Java side.
		/// </summary>
		[global::Android.Runtime.Register("australianPost")]
		public global::Intermec.Aidc.Symbology.AustralianPost _AustralianPost {
			// GetObjectValue returns a JNI local reference to the field's current value, and its
			// Handle is passed to GetObject with TransferLocalRef. The wrapper therefore takes
			// ownership of that local reference and releases it itself, which is why the getter
			// has no DeleteLocalRef of its own.
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.AustralianPost> (_members.InstanceFields.GetObjectValue ("australianPost.Lcom/intermec/aidc/Symbology$AustralianPost;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// ToLocalJniHandle creates a fresh local reference to the Java peer behind value;
				// this handle belongs to the setter and must be released below.
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					// After SetValue the Java field holds its own reference to the object, so
					// deleting the local handle afterwards does not drop the stored value.
					_members.InstanceFields.SetValue ("australianPost.Lcom/intermec/aidc/Symbology$AustralianPost;", this, new JniObjectReference (__v));
				}
				finally {
					// The delete sits in finally so the local reference is released even if
					// SetValue throws; JNI local references are a limited per-frame resource, and
					// repeated sets in one native frame would otherwise pile them up.
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Same pattern as the property above, bound to the Java field named aztec.
		/// </summary>
		[global::Android.Runtime.Register("aztec")]
		public global::Intermec.Aidc.Symbology.Aztec _Aztec {
			// The key string has two parts: before the dot is the Java field name (aztec), and
			// after it is the JNI type descriptor. In that descriptor, L...; marks an object type
			// and $ separates the outer class from its nested class, so Symbology$Aztec is the
			// nested Aztec type; if either part differs from the Java declaration, the lookup
			// fails at run time.
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Aztec> (_members.InstanceFields.GetObjectValue ("aztec.Lcom/intermec/aidc/Symbology$Aztec;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// A null value gives a zero handle, which stores null into the Java field.
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("aztec.Lcom/intermec/aidc/Symbology$Aztec;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field bpo, with a getter and setter built the same way as the other
		/// properties.
		/// </summary>
		[global::Android.Runtime.Register("bpo")]
		public global::Intermec.Aidc.Symbology.Bpo _Bpo {
			// Each read goes to the JVM again and is not cached on the C# side, so a value the
			// Java code assigns to this field shows up on the next read.
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Bpo> (_members.InstanceFields.GetObjectValue ("bpo.Lcom/intermec/aidc/Symbology$Bpo;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("bpo.Lcom/intermec/aidc/Symbology$Bpo;", this, new JniObjectReference (__v));
				}
				finally {
					// The local handle created above is released here in every case, whether
					// SetValue returned normally or threw.
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field canadaPost, whose descriptor names the nested CanadaPost class.
		/// </summary>
		[global::Android.Runtime.Register("canadaPost")]
		public global::Intermec.Aidc.Symbology.CanadaPost _CanadaPost {
			// The generic argument CanadaPost must be the C# peer of the Java class named in the
			// descriptor, because GetObject wraps the returned handle as that C# type.
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.CanadaPost> (_members.InstanceFields.GetObjectValue ("canadaPost.Lcom/intermec/aidc/Symbology$CanadaPost;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("canadaPost.Lcom/intermec/aidc/Symbology$CanadaPost;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field codabar.
		/// </summary>
		[global::Android.Runtime.Register("codabar")]
		public global::Intermec.Aidc.Symbology.Codabar _Codabar {
			// The descriptor Lcom/intermec/aidc/Symbology$Codabar; names the nested Codabar class
			// with slashes in place of dots, in JNI form.
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Codabar> (_members.InstanceFields.GetObjectValue ("codabar.Lcom/intermec/aidc/Symbology$Codabar;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("codabar.Lcom/intermec/aidc/Symbology$Codabar;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// The two Codablock properties differ only in their final letter, which belongs to both
		/// the Java field name and the nested class name; mixing them up would bind this property
		/// to the wrong field.
		/// </summary>
		[global::Android.Runtime.Register("codablockA")]
		public global::Intermec.Aidc.Symbology.CodablockA _CodablockA {
			// The field name codablockA and the descriptor class Symbology$CodablockA must both
			// carry the A.
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.CodablockA> (_members.InstanceFields.GetObjectValue ("codablockA.Lcom/intermec/aidc/Symbology$CodablockA;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("codablockA.Lcom/intermec/aidc/Symbology$CodablockA;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// The sibling of the CodablockA binding above, tied to codablockF and the nested
		/// CodablockF type.
		/// </summary>
		[global::Android.Runtime.Register("codablockF")]
		public global::Intermec.Aidc.Symbology.CodablockF _CodablockF {
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.CodablockF> (_members.InstanceFields.GetObjectValue ("codablockF.Lcom/intermec/aidc/Symbology$CodablockF;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("codablockF.Lcom/intermec/aidc/Symbology$CodablockF;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field code11.
		/// </summary>
		[global::Android.Runtime.Register("code11")]
		public global::Intermec.Aidc.Symbology.Code11 _Code11 {
			// The digits in code11 belong to the field name; the descriptor after the dot names
			// the type Symbology$Code11.
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code11> (_members.InstanceFields.GetObjectValue ("code11.Lcom/intermec/aidc/Symbology$Code11;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("code11.Lcom/intermec/aidc/Symbology$Code11;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field code128.
		/// </summary>
		[global::Android.Runtime.Register("code128")]
		public global::Intermec.Aidc.Symbology.Code128 _Code128 {
			// Worked split of the key: "code128.Lcom/intermec/aidc/Symbology$Code128;" gives the
			// field name code128 and the type descriptor Lcom/intermec/aidc/Symbology$Code128;.
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code128> (_members.InstanceFields.GetObjectValue ("code128.Lcom/intermec/aidc/Symbology$Code128;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("code128.Lcom/intermec/aidc/Symbology$Code128;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field code39.
		/// </summary>
		[global::Android.Runtime.Register("code39")]
		public global::Intermec.Aidc.Symbology.Code39 _Code39 {
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code39> (_members.InstanceFields.GetObjectValue ("code39.Lcom/intermec/aidc/Symbology$Code39;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("code39.Lcom/intermec/aidc/Symbology$Code39;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field code93.
		/// </summary>
		[global::Android.Runtime.Register("code93")]
		public global::Intermec.Aidc.Symbology.Code93 _Code93 {
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Code93> (_members.InstanceFields.GetObjectValue ("code93.Lcom/intermec/aidc/Symbology$Code93;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("code93.Lcom/intermec/aidc/Symbology$Code93;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field datamatrix; the Java name is all lower case, while the nested
		/// class is Datamatrix.
		/// </summary>
		[global::Android.Runtime.Register("datamatrix")]
		public global::Intermec.Aidc.Symbology.Datamatrix _Datamatrix {
			// The field name and the class name differ only in case, and JNI lookups are
			// case-sensitive, so each must keep its own spelling.
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Datamatrix> (_members.InstanceFields.GetObjectValue ("datamatrix.Lcom/intermec/aidc/Symbology$Datamatrix;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("datamatrix.Lcom/intermec/aidc/Symbology$Datamatrix;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field dutchPost.
		/// </summary>
		[global::Android.Runtime.Register("dutchPost")]
		public global::Intermec.Aidc.Symbology.DutchPost _DutchPost {
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.DutchPost> (_members.InstanceFields.GetObjectValue ("dutchPost.Lcom/intermec/aidc/Symbology$DutchPost;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("dutchPost.Lcom/intermec/aidc/Symbology$DutchPost;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field eanUpc.
		/// </summary>
		[global::Android.Runtime.Register("eanUpc")]
		public global::Intermec.Aidc.Symbology.EanUpc _EanUpc {
			// One settings object is stored in this single field, and it is wrapped as the nested
			// EanUpc type.
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.EanUpc> (_members.InstanceFields.GetObjectValue ("eanUpc.Lcom/intermec/aidc/Symbology$EanUpc;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("eanUpc.Lcom/intermec/aidc/Symbology$EanUpc;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field gs1Composite.
		/// </summary>
		[global::Android.Runtime.Register("gs1Composite")]
		public global::Intermec.Aidc.Symbology.Gs1Composite _Gs1Composite {
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1Composite> (_members.InstanceFields.GetObjectValue ("gs1Composite.Lcom/intermec/aidc/Symbology$Gs1Composite;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("gs1Composite.Lcom/intermec/aidc/Symbology$Gs1Composite;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// The three GS1 DataBar properties that follow are separate Java fields with separate
		/// nested types; each key must name its own variant.
		/// </summary>
		[global::Android.Runtime.Register("gs1DataBarExpanded")]
		public global::Intermec.Aidc.Symbology.Gs1DataBarExpanded _Gs1DataBarExpanded {
			// Field gs1DataBarExpanded, typed as the nested Gs1DataBarExpanded class.
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1DataBarExpanded> (_members.InstanceFields.GetObjectValue ("gs1DataBarExpanded.Lcom/intermec/aidc/Symbology$Gs1DataBarExpanded;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("gs1DataBarExpanded.Lcom/intermec/aidc/Symbology$Gs1DataBarExpanded;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		[global::Android.Runtime.Register("gs1DataBarLimited")]
		public global::Intermec.Aidc.Symbology.Gs1DataBarLimited _Gs1DataBarLimited {
			// Field gs1DataBarLimited, typed as the nested Gs1DataBarLimited class.
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1DataBarLimited> (_members.InstanceFields.GetObjectValue ("gs1DataBarLimited.Lcom/intermec/aidc/Symbology$Gs1DataBarLimited;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("gs1DataBarLimited.Lcom/intermec/aidc/Symbology$Gs1DataBarLimited;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field gs1DataBarOmniDirectional; note the capital D inside
		/// OmniDirectional in both the field name and the class name.
		/// </summary>
		[global::Android.Runtime.Register("gs1DataBarOmniDirectional")]
		public global::Intermec.Aidc.Symbology.Gs1DataBarOmniDirectional _Gs1DataBarOmniDirectional {
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Gs1DataBarOmniDirectional> (_members.InstanceFields.GetObjectValue ("gs1DataBarOmniDirectional.Lcom/intermec/aidc/Symbology$Gs1DataBarOmniDirectional;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("gs1DataBarOmniDirectional.Lcom/intermec/aidc/Symbology$Gs1DataBarOmniDirectional;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field hanXin.
		/// </summary>
		[global::Android.Runtime.Register("hanXin")]
		public global::Intermec.Aidc.Symbology.HanXin _HanXin {
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.HanXin> (_members.InstanceFields.GetObjectValue ("hanXin.Lcom/intermec/aidc/Symbology$HanXin;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("hanXin.Lcom/intermec/aidc/Symbology$HanXin;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field infomail, all lower case, while the nested class is Infomail.
		/// </summary>
		[global::Android.Runtime.Register("infomail")]
		public global::Intermec.Aidc.Symbology.Infomail _Infomail {
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Infomail> (_members.InstanceFields.GetObjectValue ("infomail.Lcom/intermec/aidc/Symbology$Infomail;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("infomail.Lcom/intermec/aidc/Symbology$Infomail;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field intelligentMail.
		/// </summary>
		[global::Android.Runtime.Register("intelligentMail")]
		public global::Intermec.Aidc.Symbology.IntelligentMail _IntelligentMail {
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.IntelligentMail> (_members.InstanceFields.GetObjectValue ("intelligentMail.Lcom/intermec/aidc/Symbology$IntelligentMail;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("intelligentMail.Lcom/intermec/aidc/Symbology$IntelligentMail;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field interleaved2Of5; the capital O in 2Of5 is part of the exact
		/// name.
		/// </summary>
		[global::Android.Runtime.Register("interleaved2Of5")]
		public global::Intermec.Aidc.Symbology.Interleaved2Of5 _Interleaved2Of5 {
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Interleaved2Of5> (_members.InstanceFields.GetObjectValue ("interleaved2Of5.Lcom/intermec/aidc/Symbology$Interleaved2Of5;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("interleaved2Of5.Lcom/intermec/aidc/Symbology$Interleaved2Of5;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field japanPost.
		/// </summary>
		[global::Android.Runtime.Register("japanPost")]
		public global::Intermec.Aidc.Symbology.JapanPost _JapanPost {
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.JapanPost> (_members.InstanceFields.GetObjectValue ("japanPost.Lcom/intermec/aidc/Symbology$JapanPost;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("japanPost.Lcom/intermec/aidc/Symbology$JapanPost;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field matrix2Of5, which is separate from the interleaved and standard
		/// 2Of5 fields.
		/// </summary>
		[global::Android.Runtime.Register("matrix2Of5")]
		public global::Intermec.Aidc.Symbology.Matrix2Of5 _Matrix2Of5 {
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Matrix2Of5> (_members.InstanceFields.GetObjectValue ("matrix2Of5.Lcom/intermec/aidc/Symbology$Matrix2Of5;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("matrix2Of5.Lcom/intermec/aidc/Symbology$Matrix2Of5;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field maxicode, while the nested class is Maxicode.
		/// </summary>
		[global::Android.Runtime.Register("maxicode")]
		public global::Intermec.Aidc.Symbology.Maxicode _Maxicode {
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Maxicode> (_members.InstanceFields.GetObjectValue ("maxicode.Lcom/intermec/aidc/Symbology$Maxicode;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("maxicode.Lcom/intermec/aidc/Symbology$Maxicode;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field microPdf417, which is separate from the pdf417 field further
		/// below.
		/// </summary>
		[global::Android.Runtime.Register("microPdf417")]
		public global::Intermec.Aidc.Symbology.MicroPdf417 _MicroPdf417 {
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.MicroPdf417> (_members.InstanceFields.GetObjectValue ("microPdf417.Lcom/intermec/aidc/Symbology$MicroPdf417;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("microPdf417.Lcom/intermec/aidc/Symbology$MicroPdf417;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field msi.
		/// </summary>
		[global::Android.Runtime.Register("msi")]
		public global::Intermec.Aidc.Symbology.Msi _Msi {
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Msi> (_members.InstanceFields.GetObjectValue ("msi.Lcom/intermec/aidc/Symbology$Msi;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("msi.Lcom/intermec/aidc/Symbology$Msi;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field pdf417, typed as the nested Pdf417 class.
		/// </summary>
		[global::Android.Runtime.Register("pdf417")]
		public global::Intermec.Aidc.Symbology.Pdf417 _Pdf417 {
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Pdf417> (_members.InstanceFields.GetObjectValue ("pdf417.Lcom/intermec/aidc/Symbology$Pdf417;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("pdf417.Lcom/intermec/aidc/Symbology$Pdf417;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field planet.
		/// </summary>
		[global::Android.Runtime.Register("planet")]
		public global::Intermec.Aidc.Symbology.Planet _Planet {
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Planet> (_members.InstanceFields.GetObjectValue ("planet.Lcom/intermec/aidc/Symbology$Planet;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("planet.Lcom/intermec/aidc/Symbology$Planet;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field plessey.
		/// </summary>
		[global::Android.Runtime.Register("plessey")]
		public global::Intermec.Aidc.Symbology.Plessey _Plessey {
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Plessey> (_members.InstanceFields.GetObjectValue ("plessey.Lcom/intermec/aidc/Symbology$Plessey;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("plessey.Lcom/intermec/aidc/Symbology$Plessey;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field postnet.
		/// </summary>
		[global::Android.Runtime.Register("postnet")]
		public global::Intermec.Aidc.Symbology.Postnet _Postnet {
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Postnet> (_members.InstanceFields.GetObjectValue ("postnet.Lcom/intermec/aidc/Symbology$Postnet;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("postnet.Lcom/intermec/aidc/Symbology$Postnet;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field qrCode, typed as the nested QrCode class.
		/// </summary>
		[global::Android.Runtime.Register("qrCode")]
		public global::Intermec.Aidc.Symbology.QrCode _QrCode {
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.QrCode> (_members.InstanceFields.GetObjectValue ("qrCode.Lcom/intermec/aidc/Symbology$QrCode;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("qrCode.Lcom/intermec/aidc/Symbology$QrCode;", this, new JniObjectReference (__v));
				}
				finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Bound to the Java field standard2Of5, the last property in the class, built with the
		/// same get and set pattern as the others.
		/// </summary>
		[global::Android.Runtime.Register("standard2Of5")]
		public global::Intermec.Aidc.Symbology.Standard2Of5 _Standard2Of5 {
			// Reads the field and hands the local reference to the Standard2Of5 wrapper, which
			// then owns it, as in every other getter.
			get { return global::Java.Lang.Object.GetObject<global::Intermec.Aidc.Symbology.Standard2Of5> (_members.InstanceFields.GetObjectValue ("standard2Of5.Lcom/intermec/aidc/Symbology$Standard2Of5;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					// Stores the peer into standard2Of5; the Java field keeps its own reference
					// after this call.
					_members.InstanceFields.SetValue ("standard2Of5.Lcom/intermec/aidc/Symbology$Standard2Of5;", this, new JniObjectReference (__v));
				}
				finally {
					// Releases the setter's local handle, matching the ToLocalJniHandle call three
					// lines above.
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}
	}
}
