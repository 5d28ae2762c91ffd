// Stand-in for ZXing.Net.Mobile(.Forms): the scanner page and its options. The camera is the
// phone's: it hands a read code to RaiseScanResult while the page is scanning.
using System.Collections.Generic;
using Xamarin.Forms;

namespace ZXing.Mobile
{
	public class MobileBarcodeScanningOptions
	{
		public bool? AutoRotate { get; set; }
		public bool? TryInverted { get; set; }
		public bool? TryHarder { get; set; }
		public bool? PureBarcode { get; set; }
		public List<BarcodeFormat> PossibleFormats { get; set; } = new List<BarcodeFormat>();
	}
}

namespace ZXing.Net.Mobile.Forms
{
	using ZXing.Mobile;

	public class ZXingScannerPage : ContentPage
	{
		public delegate void ScanResultDelegate(Result result);

		public event ScanResultDelegate OnScanResult;

		public ZXingScannerPage(MobileBarcodeScanningOptions options = null)
		{
			Options = options ?? new MobileBarcodeScanningOptions();
		}

		public MobileBarcodeScanningOptions Options { get; }

		public bool IsScanning { get; set; }

		public void AutoFocus()
		{
		}

		/// <summary>A code read by the camera: delivered only while scanning and in a wanted format.</summary>
		public void RaiseScanResult(Result iResult)
		{
			if (IsScanning && (Options.PossibleFormats.Count == 0 || Options.PossibleFormats.Contains(iResult.BarcodeFormat)))
				OnScanResult?.Invoke(iResult);
		}
	}
}
