package ru.obnetia.sdk.dorbetra

import android.content.Context
import java.net.HttpURLConnection
import java.net.URL

private const val URL_VARIABLE = "DORBETRA_CERTIFICATES_URL"
private const val PREFERENCES_NAME = "dorbetra_certificates"
private const val CERTIFICATES_KEY = "certificates"

class CertificateRequest(private val eTagRepository: ETagRepository) {

    fun getCertificates(context: Context): String {
        val preferences = context.getSharedPreferences(PREFERENCES_NAME, Context.MODE_PRIVATE)
        val connection = URL(System.getenv(URL_VARIABLE)).openConnection() as HttpURLConnection
        try {
            eTagRepository.lastETag?.let { connection.setRequestProperty("If-None-Match", it) }
            if (connection.responseCode == HttpURLConnection.HTTP_NOT_MODIFIED) {
                return checkNotNull(preferences.getString(CERTIFICATES_KEY, null)) { "No certificates kept for ETag" }
            }
            val body = connection.inputStream.bufferedReader().use { it.readText() }
            preferences.edit().putString(CERTIFICATES_KEY, body).apply()
            eTagRepository.saveETag(connection.getHeaderField("ETag"))
            return body
        } finally {
            connection.disconnect()
        }
    }
}
