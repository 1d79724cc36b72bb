using System;

using Android.Runtime;

namespace Intermec.Aidc {
	public partial class Symbology : global::Java.Lang.Object {
	}
}
