using Android.Runtime;
using Java.Interop;
using System;

namespace RU.Obnetia.Sdk.Dorbetra {
	/// <summary>
	/// Peer of the Java interface for the store of the last version tag; ETagRepositoryImpl
	/// implements it.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("ru/obnetia/sdk/dorbetra/ETagRepository", "", "")]
	public partial interface IETagRepository {
		string? LastETag {
			[global::Android.Runtime.RegisterAttribute ("getLastETag", "()Ljava/lang/String;", "")]
			get;
		}

		[global::Android.Runtime.RegisterAttribute ("saveETag", "(Ljava/lang/String;)V", "")]
		void SaveETag (string? eTag);
	}
}
