/*
 * Tells the Android runtime how to find managed types for Java classes in two native packages.
 * RegisterPackages gives TypeManager each package prefix along with a lookup callback. When a Java
 * class from one of those packages needs a managed type, the callback for its package builds that
 * package's name table on first use. Lookup then turns the matching entry into a Type. The two
 * static arrays are the only shared state; each is filled once and reused for every later lookup.
 */
using System;
using Android.Runtime;

namespace Java.Interop {

	/// <summary>
	/// Holds only static members, and both tables stay null until their package is first looked up.
	/// </summary>
	internal class __TypeRegistrations {
		/// <summary>
		/// Entries are "javaName:managedName" strings for com/intermec/aidc, with Java nested
		/// classes marked by '$' and the managed side by '/'; for example, Symbology$Code39$Fid
		/// pairs with Intermec.Aidc.Symbology/Code39/Fid.
		/// </summary>
		static string[] package_com_intermec_aidc_mappings;
		/// <summary>
		/// Same format for com/intermec/datacollectionservice, but it lists only the Stub and
		/// Stub$Proxy classes of the listener and service interfaces.
		/// </summary>
		static string[] package_com_intermec_datacollectionservice_mappings;

		/// <summary>
		/// Registration is what connects these tables to TypeManager; until it runs, neither lookup
		/// callback can be reached.
		/// </summary>
		public static void RegisterPackages ()
		{
			// Prefixes and converters are paired by position, so index 0 of each array belongs
			// together; adding a package means appending to both arrays in the same order.
			TypeManager.RegisterPackages (new string[] {
				"com/intermec/aidc",
				"com/intermec/datacollectionservice"
			}, new Converter<string, Type>[] {
				lookup_com_intermec_aidc_package,
				lookup_com_intermec_datacollectionservice_package
			});
		}

		/// <summary>
		/// Shared by both package callbacks: it finds the managed type name for a JNI class name in
		/// the given table and resolves that name to a Type.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			var p = TypeManager.LookupTypeMapping (mappings, javaType);
			// A class with no entry, such as com/intermec/aidc/Unknown, yields null rather than an
			// exception, leaving the type unresolved by this package.
			if (p == null) {
				return null;
			}
			// Type.GetType without throwOnError returns null when the name cannot be loaded, so a
			// listed type that fails to load also gives null.
			return Type.GetType (p);
		}

		/// <summary>
		/// Called with a JNI class name such as com/intermec/aidc/BarcodeReader, which the table
		/// maps to Intermec.Aidc.BarcodeReader.
		/// </summary>
		static Type lookup_com_intermec_aidc_package (string klass)
		{
			// The table is built only on the first call and kept in the static field, so later
			// lookups skip rebuilding the array.
			if (package_com_intermec_aidc_mappings == null) {
				// Each entry puts the JNI class name before ':' and the managed type name after
				// it; an entry whose left half differs from the class name passed in will never
				// match.
				package_com_intermec_aidc_mappings = new string[]{
					"com/intermec/aidc/AidcManager:Intermec.Aidc.AidcManager",
					"com/intermec/aidc/BarcodeReader:Intermec.Aidc.BarcodeReader",
					"com/intermec/aidc/BarcodeReaderException:Intermec.Aidc.BarcodeReaderException",
					"com/intermec/aidc/BarcodeReadEvent:Intermec.Aidc.BarcodeReadEvent",
					"com/intermec/aidc/DcsProxy:Intermec.Aidc.DcsProxy",
					"com/intermec/aidc/Symbology:Intermec.Aidc.Symbology",
					"com/intermec/aidc/Symbology$AustralianPost:Intermec.Aidc.Symbology/AustralianPost",
					"com/intermec/aidc/Symbology$AustralianPost$Fid:Intermec.Aidc.Symbology/AustralianPost/Fid",
					"com/intermec/aidc/Symbology$Aztec:Intermec.Aidc.Symbology/Aztec",
					"com/intermec/aidc/Symbology$Aztec$Fid:Intermec.Aidc.Symbology/Aztec/Fid",
					"com/intermec/aidc/Symbology$Bpo:Intermec.Aidc.Symbology/Bpo",
					"com/intermec/aidc/Symbology$Bpo$Fid:Intermec.Aidc.Symbology/Bpo/Fid",
					"com/intermec/aidc/Symbology$CanadaPost:Intermec.Aidc.Symbology/CanadaPost",
					"com/intermec/aidc/Symbology$CanadaPost$Fid:Intermec.Aidc.Symbology/CanadaPost/Fid",
					"com/intermec/aidc/Symbology$Codabar:Intermec.Aidc.Symbology/Codabar",
					"com/intermec/aidc/Symbology$Codabar$Concatenation:Intermec.Aidc.Symbology/Codabar/Concatenation",
					"com/intermec/aidc/Symbology$Codabar$ConcatenationMode:Intermec.Aidc.Symbology/Codabar/ConcatenationMode",
					"com/intermec/aidc/Symbology$Codabar$Fid:Intermec.Aidc.Symbology/Codabar/Fid",
					"com/intermec/aidc/Symbology$Codabar$LengthMode:Intermec.Aidc.Symbology/Codabar/LengthMode",
					"com/intermec/aidc/Symbology$Codabar$StartStopTransmit:Intermec.Aidc.Symbology/Codabar/StartStopTransmit",
					"com/intermec/aidc/Symbology$CodablockA:Intermec.Aidc.Symbology/CodablockA",
					"com/intermec/aidc/Symbology$CodablockA$Fid:Intermec.Aidc.Symbology/CodablockA/Fid",
					"com/intermec/aidc/Symbology$CodablockF:Intermec.Aidc.Symbology/CodablockF",
					"com/intermec/aidc/Symbology$CodablockF$Fid:Intermec.Aidc.Symbology/CodablockF/Fid",
					"com/intermec/aidc/Symbology$Code11:Intermec.Aidc.Symbology/Code11",
					"com/intermec/aidc/Symbology$Code11$Fid:Intermec.Aidc.Symbology/Code11/Fid",
					"com/intermec/aidc/Symbology$Code11$LengthMode:Intermec.Aidc.Symbology/Code11/LengthMode",
					"com/intermec/aidc/Symbology$Code11$VerifyCheckDigit:Intermec.Aidc.Symbology/Code11/VerifyCheckDigit",
					"com/intermec/aidc/Symbology$Code128:Intermec.Aidc.Symbology/Code128",
					"com/intermec/aidc/Symbology$Code128$Fid:Intermec.Aidc.Symbology/Code128/Fid",
					"com/intermec/aidc/Symbology$Code128$ISBTConcatTrans:Intermec.Aidc.Symbology/Code128/ISBTConcatTrans",
					"com/intermec/aidc/Symbology$Code128$LengthMode:Intermec.Aidc.Symbology/Code128/LengthMode",
					"com/intermec/aidc/Symbology$Code128$ReaderTolerance:Intermec.Aidc.Symbology/Code128/ReaderTolerance",
					"com/intermec/aidc/Symbology$Code128$ReadingRange:Intermec.Aidc.Symbology/Code128/ReadingRange",
					"com/intermec/aidc/Symbology$Code128$UnconventionalGS1With128:Intermec.Aidc.Symbology/Code128/UnconventionalGS1With128",
					"com/intermec/aidc/Symbology$Code128$VerifyCheckDigit:Intermec.Aidc.Symbology/Code128/VerifyCheckDigit",
					"com/intermec/aidc/Symbology$Code39:Intermec.Aidc.Symbology/Code39",
					"com/intermec/aidc/Symbology$Code39$Fid:Intermec.Aidc.Symbology/Code39/Fid",
					"com/intermec/aidc/Symbology$Code39$FullAsciiConversion:Intermec.Aidc.Symbology/Code39/FullAsciiConversion",
					"com/intermec/aidc/Symbology$Code39$LengthMode:Intermec.Aidc.Symbology/Code39/LengthMode",
					"com/intermec/aidc/Symbology$Code39$ReaderTolerance:Intermec.Aidc.Symbology/Code39/ReaderTolerance",
					"com/intermec/aidc/Symbology$Code39$ReadingRange:Intermec.Aidc.Symbology/Code39/ReadingRange",
					"com/intermec/aidc/Symbology$Code39$StartCharacter:Intermec.Aidc.Symbology/Code39/StartCharacter",
					"com/intermec/aidc/Symbology$Code39$VerifyCheckDigit:Intermec.Aidc.Symbology/Code39/VerifyCheckDigit",
					"com/intermec/aidc/Symbology$Code93:Intermec.Aidc.Symbology/Code93",
					"com/intermec/aidc/Symbology$Code93$Fid:Intermec.Aidc.Symbology/Code93/Fid",
					"com/intermec/aidc/Symbology$Code93$LengthMode:Intermec.Aidc.Symbology/Code93/LengthMode",
					"com/intermec/aidc/Symbology$Datamatrix:Intermec.Aidc.Symbology/Datamatrix",
					"com/intermec/aidc/Symbology$Datamatrix$Fid:Intermec.Aidc.Symbology/Datamatrix/Fid",
					"com/intermec/aidc/Symbology$DutchPost:Intermec.Aidc.Symbology/DutchPost",
					"com/intermec/aidc/Symbology$DutchPost$Fid:Intermec.Aidc.Symbology/DutchPost/Fid",
					"com/intermec/aidc/Symbology$EanUpc:Intermec.Aidc.Symbology/EanUpc",
					"com/intermec/aidc/Symbology$EanUpc$AddOnDigits:Intermec.Aidc.Symbology/EanUpc/AddOnDigits",
					"com/intermec/aidc/Symbology$EanUpc$Fid:Intermec.Aidc.Symbology/EanUpc/Fid",
					"com/intermec/aidc/Symbology$Gs1Composite:Intermec.Aidc.Symbology/Gs1Composite",
					"com/intermec/aidc/Symbology$Gs1Composite$EAN_UPCCompMsgDecodeType:Intermec.Aidc.Symbology/Gs1Composite/EAN_UPCCompMsgDecodeType",
					"com/intermec/aidc/Symbology$Gs1Composite$Fid:Intermec.Aidc.Symbology/Gs1Composite/Fid",
					"com/intermec/aidc/Symbology$Gs1DataBarExpanded:Intermec.Aidc.Symbology/Gs1DataBarExpanded",
					"com/intermec/aidc/Symbology$Gs1DataBarExpanded$Fid:Intermec.Aidc.Symbology/Gs1DataBarExpanded/Fid",
					"com/intermec/aidc/Symbology$Gs1DataBarLimited:Intermec.Aidc.Symbology/Gs1DataBarLimited",
					"com/intermec/aidc/Symbology$Gs1DataBarLimited$Fid:Intermec.Aidc.Symbology/Gs1DataBarLimited/Fid",
					"com/intermec/aidc/Symbology$Gs1DataBarOmniDirectional:Intermec.Aidc.Symbology/Gs1DataBarOmniDirectional",
					"com/intermec/aidc/Symbology$Gs1DataBarOmniDirectional$Fid:Intermec.Aidc.Symbology/Gs1DataBarOmniDirectional/Fid",
					"com/intermec/aidc/Symbology$HanXin:Intermec.Aidc.Symbology/HanXin",
					"com/intermec/aidc/Symbology$HanXin$Fid:Intermec.Aidc.Symbology/HanXin/Fid",
					"com/intermec/aidc/Symbology$Infomail:Intermec.Aidc.Symbology/Infomail",
					"com/intermec/aidc/Symbology$Infomail$Fid:Intermec.Aidc.Symbology/Infomail/Fid",
					"com/intermec/aidc/Symbology$IntelligentMail:Intermec.Aidc.Symbology/IntelligentMail",
					"com/intermec/aidc/Symbology$IntelligentMail$Fid:Intermec.Aidc.Symbology/IntelligentMail/Fid",
					"com/intermec/aidc/Symbology$Interleaved2Of5:Intermec.Aidc.Symbology/Interleaved2Of5",
					"com/intermec/aidc/Symbology$Interleaved2Of5$Fid:Intermec.Aidc.Symbology/Interleaved2Of5/Fid",
					"com/intermec/aidc/Symbology$Interleaved2Of5$LengthMode:Intermec.Aidc.Symbology/Interleaved2Of5/LengthMode",
					"com/intermec/aidc/Symbology$Interleaved2Of5$ReadingRange:Intermec.Aidc.Symbology/Interleaved2Of5/ReadingRange",
					"com/intermec/aidc/Symbology$Interleaved2Of5$ReadingTolerance:Intermec.Aidc.Symbology/Interleaved2Of5/ReadingTolerance",
					"com/intermec/aidc/Symbology$Interleaved2Of5$VerifyCheckDigit:Intermec.Aidc.Symbology/Interleaved2Of5/VerifyCheckDigit",
					"com/intermec/aidc/Symbology$JapanPost:Intermec.Aidc.Symbology/JapanPost",
					"com/intermec/aidc/Symbology$JapanPost$Fid:Intermec.Aidc.Symbology/JapanPost/Fid",
					"com/intermec/aidc/Symbology$Matrix2Of5:Intermec.Aidc.Symbology/Matrix2Of5",
					"com/intermec/aidc/Symbology$Matrix2Of5$Fid:Intermec.Aidc.Symbology/Matrix2Of5/Fid",
					"com/intermec/aidc/Symbology$Matrix2Of5$LengthMode:Intermec.Aidc.Symbology/Matrix2Of5/LengthMode",
					"com/intermec/aidc/Symbology$Matrix2Of5$StartStopTransmit:Intermec.Aidc.Symbology/Matrix2Of5/StartStopTransmit",
					"com/intermec/aidc/Symbology$Maxicode:Intermec.Aidc.Symbology/Maxicode",
					"com/intermec/aidc/Symbology$Maxicode$Fid:Intermec.Aidc.Symbology/Maxicode/Fid",
					"com/intermec/aidc/Symbology$MicroPdf417:Intermec.Aidc.Symbology/MicroPdf417",
					"com/intermec/aidc/Symbology$MicroPdf417$Fid:Intermec.Aidc.Symbology/MicroPdf417/Fid",
					"com/intermec/aidc/Symbology$Msi:Intermec.Aidc.Symbology/Msi",
					"com/intermec/aidc/Symbology$Msi$Fid:Intermec.Aidc.Symbology/Msi/Fid",
					"com/intermec/aidc/Symbology$Msi$LengthMode:Intermec.Aidc.Symbology/Msi/LengthMode",
					"com/intermec/aidc/Symbology$Msi$VerifyCheckDigit:Intermec.Aidc.Symbology/Msi/VerifyCheckDigit",
					"com/intermec/aidc/Symbology$Pdf417:Intermec.Aidc.Symbology/Pdf417",
					"com/intermec/aidc/Symbology$Pdf417$Fid:Intermec.Aidc.Symbology/Pdf417/Fid",
					"com/intermec/aidc/Symbology$Planet:Intermec.Aidc.Symbology/Planet",
					"com/intermec/aidc/Symbology$Planet$Fid:Intermec.Aidc.Symbology/Planet/Fid",
					"com/intermec/aidc/Symbology$Plessey:Intermec.Aidc.Symbology/Plessey",
					"com/intermec/aidc/Symbology$Plessey$Fid:Intermec.Aidc.Symbology/Plessey/Fid",
					"com/intermec/aidc/Symbology$Plessey$LengthMode:Intermec.Aidc.Symbology/Plessey/LengthMode",
					"com/intermec/aidc/Symbology$Postnet:Intermec.Aidc.Symbology/Postnet",
					"com/intermec/aidc/Symbology$Postnet$Fid:Intermec.Aidc.Symbology/Postnet/Fid",
					"com/intermec/aidc/Symbology$QrCode:Intermec.Aidc.Symbology/QrCode",
					"com/intermec/aidc/Symbology$QrCode$Fid:Intermec.Aidc.Symbology/QrCode/Fid",
					"com/intermec/aidc/Symbology$QrCode$ReverseVideoType:Intermec.Aidc.Symbology/QrCode/ReverseVideoType",
					"com/intermec/aidc/Symbology$Standard2Of5:Intermec.Aidc.Symbology/Standard2Of5",
					"com/intermec/aidc/Symbology$Standard2Of5$Fid:Intermec.Aidc.Symbology/Standard2Of5/Fid",
					"com/intermec/aidc/Symbology$Standard2Of5$Format:Intermec.Aidc.Symbology/Standard2Of5/Format",
					"com/intermec/aidc/Symbology$Standard2Of5$LengthMode:Intermec.Aidc.Symbology/Standard2Of5/LengthMode",
					"com/intermec/aidc/Symbology$Standard2Of5$VerifyCheckDigit:Intermec.Aidc.Symbology/Standard2Of5/VerifyCheckDigit",
					"com/intermec/aidc/Symbology$SwedenPost:Intermec.Aidc.Symbology/SwedenPost",
					"com/intermec/aidc/Symbology$SwedenPost$Fid:Intermec.Aidc.Symbology/SwedenPost/Fid",
					"com/intermec/aidc/Symbology$Telepen:Intermec.Aidc.Symbology/Telepen",
					"com/intermec/aidc/Symbology$Telepen$Fid:Intermec.Aidc.Symbology/Telepen/Fid",
					"com/intermec/aidc/Symbology$Telepen$Format:Intermec.Aidc.Symbology/Telepen/Format",
					"com/intermec/aidc/Symbology$Telepen$LengthMode:Intermec.Aidc.Symbology/Telepen/LengthMode",
					"com/intermec/aidc/Symbology$Tlc39:Intermec.Aidc.Symbology/Tlc39",
					"com/intermec/aidc/Symbology$Tlc39$Fid:Intermec.Aidc.Symbology/Tlc39/Fid",
					"com/intermec/aidc/SymbologyException:Intermec.Aidc.SymbologyException",
					"com/intermec/aidc/SymbologyOptions:Intermec.Aidc.SymbologyOptions",
					"com/intermec/aidc/SymbologyOptions$SymbologyId:Intermec.Aidc.SymbologyOptions/SymbologyId",
					"com/intermec/aidc/SymbologyOptions$SymbologyIdentifier:Intermec.Aidc.SymbologyOptions/SymbologyIdentifier",
					"com/intermec/aidc/SymbologyOptionsException:Intermec.Aidc.SymbologyOptionsException",
					"com/intermec/aidc/VirtualWedge:Intermec.Aidc.VirtualWedge",
					"com/intermec/aidc/VirtualWedgeException:Intermec.Aidc.VirtualWedgeException",
				};
			}
			// The table is passed explicitly so the same Lookup serves both packages.
			return Lookup (package_com_intermec_aidc_mappings, klass);
		}

		/// <summary>
		/// Handles only names under com/intermec/datacollectionservice; the interfaces themselves
		/// have no entry, so IDataCollectionListener$Stub$Proxy resolves but other classes in the
		/// package return null.
		/// </summary>
		static Type lookup_com_intermec_datacollectionservice_package (string klass)
		{
			// Same first-call build as the aidc table, but in its own field, so each package's
			// table is created only when that package is first queried.
			if (package_com_intermec_datacollectionservice_mappings == null) {
				package_com_intermec_datacollectionservice_mappings = new string[]{
					"com/intermec/datacollectionservice/IDataCollectionListener$Stub:Intermec.DataCollectionService.DataCollectionListenerStub",
					"com/intermec/datacollectionservice/IDataCollectionListener$Stub$Proxy:Intermec.DataCollectionService.DataCollectionListenerStub/Proxy",
					"com/intermec/datacollectionservice/IDataCollectionService$Stub:Intermec.DataCollectionService.DataCollectionServiceStub",
					"com/intermec/datacollectionservice/IDataCollectionService$Stub$Proxy:Intermec.DataCollectionService.DataCollectionServiceStub/Proxy",
				};
			}
			// Returns null for any class not among the four entries above.
			return Lookup (package_com_intermec_datacollectionservice_mappings, klass);
		}
	}
}
