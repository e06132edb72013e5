/*
 * Holds updater command-line options as a key-value map plus a list of wanted update names. It is
 * filled either by parsing arguments or by the factory methods, and ToArgs turns it back into
 * arguments. Clone round-trips through ToArgs and Parse. A flag counts as set when its key is
 * present with any value other than "0".
 */
using System;
using System.Collections.Generic;
using VelmeTro.InternetUpdate.RuntimeBase;

namespace VelmeTro.InternetUpdate.Updater
{
	class UpdaterArgs
	{
		private Dictionary<string,string> _keyValues = new Dictionary<string,string>();
		/// <summary>
		/// The list may hold several names, while the map holds at most one UPDATE value, and only
		/// when a factory sets it, since Parse routes every UPDATE pair to the list.
		/// </summary>
		private List<string> _wantedUpdates = new List<string>();

		const string URL = "URL";
		const string UPDATE = "UPDATE";
		const string SELFUPDATE = "SELFUPDATE";
		const string AUTOMATIC = "AUTOMATIC";
		const string ELEVATED = "ELEVATED";


		public UpdaterArgs() {
		}

		public UpdaterArgs(string[] args) {
			Parse(args);
		}

		public UpdaterArgs Clone() {
			return new UpdaterArgs(ToArgs());
		}

		public static UpdaterArgs CreateArgs(string url) {
			UpdaterArgs ua = new UpdaterArgs();
			ua._keyValues[URL] = url;
			return ua;
		}

		public static UpdaterArgs CreateSelfUpdateArgs(Url url, string updatableNameForSelfUpdate) {
			UpdaterArgs ua = new UpdaterArgs();
			ua._keyValues[URL] = url.Value;
			ua._keyValues[SELFUPDATE] = "1";
			ua._keyValues[AUTOMATIC] = "1";

			ua._keyValues[UPDATE] = updatableNameForSelfUpdate;
			ua._wantedUpdates.Add(updatableNameForSelfUpdate);
			return ua;
		}

		public static UpdaterArgs CreateUpdateArgs(string updatableName) {
			UpdaterArgs ua = new UpdaterArgs();
			ua._keyValues[UPDATE] = updatableName;
			ua._wantedUpdates.Add(updatableName);
			return ua;
		}

		public Url Url { 
			get {
				// Returns null, not Url.Empty, when no URL key was given.
				if (!_keyValues.ContainsKey(URL)) return null;
				return new Url (_keyValues[URL]); 
			} 
		}

		public string[] WantedUpdates {
			get {
				return _wantedUpdates.ToArray();
			}
		}

		private bool IsTrue(string key) {
			// A value of "0" reads as false; any other value, even an empty one, reads as true.
			return (_keyValues.ContainsKey(key) && _keyValues[key] != "0");
		}

		public bool SelfUpdate { get { return IsTrue(SELFUPDATE); } }
		public bool Automatic { get { return IsTrue(AUTOMATIC); } }
		public bool Elevated { get { return IsTrue(ELEVATED); } }

		public string[] ToArgs() {
			List<string> args = new List<string>();

			foreach (string key in _keyValues.Keys) {
				args.Add(key + "=" + _keyValues[key]);
			}

			// Wanted updates go out as UPDATE key-value pairs; they come
			// last so earlier keys are set first.
			if (_wantedUpdates.Count > 0) {
				// must be put last, as the rest follows
				string updateInKeys = string.Empty;
				// If UPDATE is absent, updateInKeys becomes null and no name is skipped; if
				// present, the list entry equal to it is dropped because the loop above already
				// emitted it, so CreateSelfUpdateArgs("X") yields UPDATE=X once.
				_keyValues.TryGetValue(UPDATE, out updateInKeys);
				foreach (string up in _wantedUpdates) {
					if (up != null && up.Length > 0 && up != updateInKeys) {
						args.Add (UPDATE + "=" + up);
					}
				}
			}

			return args.ToArray();
		}



		private void Parse(string[] args) {
			foreach (string arg in args) {
				// Only a leading '/' or '-' marks a command, matched by uppercased prefix, so
				// /auto and -Automatic both set AUTOMATIC.
				if (arg.IndexOfAny("/-".ToCharArray(), 0, 1) == 0) {
					// is command
					string command = arg.Substring(1).ToUpper().Trim();
					if (command.StartsWith("AUTO")) {
						_keyValues[AUTOMATIC] = "1";
					}
					else if (command.StartsWith("SELF")) {
						_keyValues[SELFUPDATE] = "1";
					}
					else if (command.StartsWith("ELEVAT")) {
						_keyValues[ELEVATED] = "1";
					}
					else {
						Runtime.ExceptionCollector.Add(new Exception("unrecognized command line arg: \"" + arg + "\""));
					}
				}
				else {
					// Text with '=' splits at the first one into an uppercased key and a trimmed
					// value, so url=a=b stores "a=b" under URL; a later duplicate key overwrites
					// an earlier one, and text without '=' is taken as the URL.
					int sepPos = arg.IndexOf('=');
					if (sepPos >= 0) {
						// is keyValuepair
						string key = arg.Substring (0, sepPos).ToUpper().Trim();
						string val = arg.Substring (sepPos + 1).Trim();

						if (key == UPDATE) {
							// may have multiple updates
							_wantedUpdates.Add(val);
						}
						else {
							_keyValues[key] = val;
						}
					}
					else {
						// must be the url
						_keyValues[URL] = arg;
					}
				}
			}
		}
	}
}
