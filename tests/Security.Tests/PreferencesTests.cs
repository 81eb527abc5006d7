/*
 * Runs ETagRepositoryImpl and CertificateRequest against a stub server at
 * DORBETRA_CERTIFICATES_URL, with one preferences store and one served file shared by the whole
 * collection. The fetch tests rewrite or delete that file to steer the server between a full
 * answer, 304 and 404, checking both the returned body and the saved tag.
 */
using System;
using System.IO;
using Android.App;
using RU.Obnetia.Sdk.Dorbetra;
using Xunit;

namespace Security.Tests {
	// Application.Context's preferences are shared: the fixture reads the tag before any test saves
	// one, and serves one file at DORBETRA_CERTIFICATES_URL for the whole collection.
	[CollectionDefinition ("Preferences")]
	public sealed class PreferencesCollection : ICollectionFixture<PreferencesCollection>, IDisposable {
		public readonly string? ETagBeforeAnySave = new ETagRepositoryImpl (Application.Context).LastETag;
		public readonly string File = Path.GetTempFileName ();
		readonly CertificatesServer.Server server;

		public PreferencesCollection ()
		{
			// An unset variable makes the Uri constructor throw, so the whole collection fails
			// before any test runs.
			var url = new Uri (Environment.GetEnvironmentVariable ("DORBETRA_CERTIFICATES_URL")!);
			server = new CertificatesServer.Server (url.Host, url.Port, File);
		}

		public void Dispose ()
		{
			server.Dispose ();
			System.IO.File.Delete (File);
		}
	}

	[Collection ("Preferences")]
	public sealed class PreferencesTests {
		readonly PreferencesCollection preferences;

		public PreferencesTests (PreferencesCollection preferences)
		{
			this.preferences = preferences;
		}

		[Fact]
		public void SavedETagIsReadThroughAnotherRepository ()
		{
			Assert.Null (preferences.ETagBeforeAnySave);
			new ETagRepositoryImpl (Application.Context).SaveETag ("\"v1\"");
			Assert.Equal ("\"v1\"", new ETagRepositoryImpl (Application.Context).LastETag);
		}

		static string Write (string path, string content, DateTime time)
		{
			File.WriteAllText (path, content);
			File.SetLastWriteTimeUtc (path, time);
			// Mirrors the stub server's tag: hex Unix seconds, a dash and hex length, quoted, as
			// in "6955b900-7" for the seven-character {"a":1} written below; the char count equals
			// the server's byte count only for ASCII content.
			return $"\"{new DateTimeOffset (time).ToUnixTimeSeconds ():x}-{content.Length:x}\"";
		}

		[Fact]
		public void GetCertificatesFetchesOnlyWhenTheETagChanges ()
		{
			var repository = new ETagRepositoryImpl (Application.Context);
			var request = new CertificateRequest (repository);
			var time = new DateTime (2026, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			string eTag = Write (preferences.File, "{\"a\":1}", time);
			Assert.Equal ("{\"a\":1}", request.GetCertificates (Application.Context));
			Assert.Equal (eTag, repository.LastETag);

			// Same length and time, so the same ETag: the server answers 304 and the kept body returns.
			Write (preferences.File, "{\"b\":2}", time);
			Assert.Equal ("{\"a\":1}", request.GetCertificates (Application.Context));

			// One minute later adds 0x3c to the seconds, giving "6955b93c-7", so the server sends
			// the new body and its tag is saved.
			eTag = Write (preferences.File, "{\"b\":2}", time.AddMinutes (1));
			Assert.Equal ("{\"b\":2}", request.GetCertificates (Application.Context));
			Assert.Equal (eTag, repository.LastETag);
		}

		[Fact]
		public void FailedFetchThrowsAndKeepsTheETag ()
		{
			var repository = new ETagRepositoryImpl (Application.Context);
			repository.SaveETag ("\"kept\"");
			File.Delete (preferences.File);
			// With the file gone the server answers 404, which the test expects to surface as a
			// Java FileNotFoundException.
			var error = Assert.Throws<Java.Lang.Throwable> (() => new CertificateRequest (repository).GetCertificates (Application.Context));
			Assert.Contains ("FileNotFoundException", error.Message);
			Assert.Equal ("\"kept\"", repository.LastETag);
		}
	}
}
