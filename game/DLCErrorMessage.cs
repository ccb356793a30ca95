/*
 * Sorts raw asset-download error strings into a Code by substring matching. It then maps each Code
 * to a user-facing message or to a fixed short key.
 */
using UnityEngine;

namespace game {
	public static class DLCErrorMessage {
		public enum Code {
			OK = 0,
			TIMEOUT,
			FAILED_TO_CONNECT,
			FAILED_TO_WRITE,
			NO_SUCH_ASSET,
			UNKNOWN_ERR,
		}

		public static void Show(string err) {
			Show(Resolve(err));
		}

		public static void Show(Code code) {
			UI.ShowError(L.T("Error"), GetLocalizedText(code));
		}

		/// <summary>
		/// The checks run in order and the first match wins, so "Timeout error: failed to connect"
		/// gives TIMEOUT. Contains is case-sensitive. A null or empty string counts as OK.
		/// </summary>
		public static Code Resolve(string err) {
			if (string.IsNullOrEmpty(err)) {
				return Code.OK;
			}
			if (err.Contains("Timeout error")) {
				return Code.TIMEOUT;
			}
			if (err.Contains("failed to connect") || err.Contains("couldn't connect")) {
				return Code.FAILED_TO_CONNECT;
			}
			if (err.Contains("failed to write")) {
				return Code.FAILED_TO_WRITE;
			}
			// Both substrings must be present for this case.
			if (err.Contains("No such asset") && err.Contains("in bundle")) {
				return Code.NO_SUCH_ASSET;
			}
			return Code.UNKNOWN_ERR;
		}

		public static string GetLocalizedText(Code code) {
			// OK and NO_SUCH_ASSET fall through to the generic message. Only the two network codes
			// send the remote log entry.
			switch (code) {
			case Code.TIMEOUT:
			case Code.FAILED_TO_CONNECT:
				G.LogRemote("err:load assets");
				return L.T("Could not load assets. Check network connection and try again.");
			
			case Code.FAILED_TO_WRITE:
				return L.T("Could not write downloaded file. Check if there's enough storage available on device and try again.");

			default:
				return L.T("Unknown error. Please try again.");
			}
		}

		public static string GetShortDesc(Code code) {
			switch (code) {
			case Code.OK: return "ok";
			case Code.TIMEOUT: return "timeout";
			case Code.FAILED_TO_CONNECT: return "connection_failed";
			case Code.FAILED_TO_WRITE: return "write_failed";
			case Code.NO_SUCH_ASSET: return "asset_not_found_in_bundle";
			default: return "unknown";
			}
		}

		public static string GetLocalizedText(string err) {
			// The raw error is appended after a space. A null error becomes empty, so the result
			// then ends with that space.
			return GetLocalizedText(Resolve(err)) + " " + (err ?? string.Empty);
		}
	}
}
