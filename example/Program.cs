// Fetches the certificate lists from DORBETRA_CERTIFICATES_URL and prints them with the saved ETag.
using System;
using Android.App;
using RU.Obnetia.Sdk.Dorbetra;

var repository = new ETagRepositoryImpl (Application.Context);
string payload = new CertificateRequest (repository).GetCertificates (Application.Context);
CertificatesListResponse lists = new CertificatesListResponse.Companion (null).FromJson (payload)!;
Console.WriteLine ("Black list: " + string.Join (", ", lists.BlackList));
Console.WriteLine ("White list: " + string.Join (", ", lists.WhiteList));
Console.WriteLine ("ETag: " + repository.LastETag);
