/*
 * Two dialog modes: a web view dialog, or a fast app switch share dialog.
 */
using UnityEngine;

namespace NativeDialogModes
{
	public enum eModes{
		WEBVIEW_DIALOG_MODE = 0,
		FAST_APP_SWITCH_SHARE_DIALOG = 1
	};
}
