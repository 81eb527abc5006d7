/*
 * Drives the Java peers of the certificate types through the JVM that the stubs start, checking
 * JSON parsing through the companion object, which position each constructor gives each list, the
 * component and copy methods, and that a BuildConfig can be constructed.
 */
using System;
using RU.Obnetia.Sdk.Dorbetra;
using Xunit;

namespace Security.Tests {
	public sealed class PeerTests {
		[Fact]
		public void FromJsonReadsBothListsInOrder ()
		{
			var companion = new CertificatesListResponse.Companion (null);
			var response = companion.FromJson ("{\"blackList\": [\"b1\", \"b2\"], \"whiteList\": [\"w1\", \"w2\"]}")!;
			Assert.Equal (new [] { "b1", "b2" }, response.BlackList);
			Assert.Equal (new [] { "w1", "w2" }, response.WhiteList);

			// A truncated document must come back as Java.Lang.Throwable whose message is the Java
			// exception's toString text, which starts with its class name.
			var error = Assert.Throws<Java.Lang.Throwable> (() => companion.FromJson ("{\"blackList\": ["));
			Assert.Contains ("org.json.JSONException", error.Message);
			Assert.Equal (new [] { "w" }, companion.FromJson ("{\"blackList\": [], \"whiteList\": [\"w\"]}")!.WhiteList);
		}

		[Fact]
		public void CertificatesListResponseTakesTheBlackListFirst ()
		{
			// The two classes take their lists in opposite order, so these tests catch a peer that
			// hands them to Java in the wrong slots.
			var response = new CertificatesListResponse (new [] { "b" }, new [] { "w" });
			Assert.Equal (new [] { "b" }, response.BlackList);
			Assert.Equal (new [] { "w" }, response.WhiteList);
			Assert.Equal (new [] { "b" }, response.Component1 ());
			Assert.Equal (new [] { "w" }, response.Component2 ());
			var copy = response.Copy (new [] { "b2" }, new [] { "w2" })!;
			Assert.Equal (new [] { "b2" }, copy.BlackList);
			Assert.Equal (new [] { "w2" }, copy.WhiteList);
		}

		[Fact]
		public void CertificatesListsTakesTheWhiteListFirst ()
		{
			var lists = new CertificatesLists (new [] { "w" }, new [] { "b" });
			Assert.Equal (new [] { "w" }, lists.WhiteList);
			Assert.Equal (new [] { "b" }, lists.BlackList);
			Assert.Equal (new [] { "w" }, lists.Component1 ());
			Assert.Equal (new [] { "b" }, lists.Component2 ());
			var copy = lists.Copy (new [] { "w2" }, new [] { "b2" })!;
			Assert.Equal (new [] { "w2" }, copy.WhiteList);
			Assert.Equal (new [] { "b2" }, copy.BlackList);
		}

		[Fact]
		public void BuildConfigFindsTheJavaClass ()
		{
			Assert.NotEqual (IntPtr.Zero, new BuildConfig ().Handle);
		}
	}
}
