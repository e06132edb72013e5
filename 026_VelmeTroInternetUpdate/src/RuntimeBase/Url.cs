/*
 * Wraps a URL string, turning null into empty, with value equality and a display form that hides
 * anything before an '@' and shortens long text.
 */
using System;

namespace VelmeTro.InternetUpdate.RuntimeBase
{
	public sealed class Url
	{
		private string _url = string.Empty;

		public Url(string url) { _url = url != null ? url : string.Empty; }

		public static Url Empty { 
			get { return _emptyUrl; }
		}

		public override string ToString() {
			int ixAt = _url.IndexOf('@');
			string nopasswd = _url;
			if (ixAt >= 0) {
				int ixStart = _url.IndexOf("://");
				if (ixStart >= 0) {
					nopasswd = _url.Substring(0, ixStart + "://".Length);
				}
				else nopasswd = string.Empty;
				nopasswd += "...";
				nopasswd += _url.Substring(ixAt);
			}
			// Text over 64 characters keeps its first and last 32 around "...", giving 67
			// characters.
			if (nopasswd.Length > 64) nopasswd = nopasswd.Substring(0, 32) + "..." + nopasswd.Substring(nopasswd.Length - 32);
			return nopasswd;
		}

		public override int GetHashCode() {
			return _url.GetHashCode();
		}

		public override bool Equals(object obj) {
			if (obj == null || (obj.GetType() != this.GetType()))
				return false;
			return _url == ((Url)obj)._url;
		}

		internal string Value { get { return _url; } }
		public bool IsEmpty { get { return _url == null || _url.Length < 1; } }
		public int Length { get { return _url.Length; } }

		static readonly Url _emptyUrl = new Url(null);

		# region test

		internal static void Test() {
		}
		# endregion
	}
}
