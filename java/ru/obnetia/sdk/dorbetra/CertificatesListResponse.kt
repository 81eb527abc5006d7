package ru.obnetia.sdk.dorbetra

import org.json.JSONArray
import org.json.JSONObject

data class CertificatesListResponse(val blackList: List<String>, val whiteList: List<String>) {

    companion object {
        fun fromJson(payloadData: String): CertificatesListResponse {
            val json = JSONObject(payloadData)
            return CertificatesListResponse(
                json.getJSONArray("blackList").toStrings(),
                json.getJSONArray("whiteList").toStrings()
            )
        }

        private fun JSONArray.toStrings(): List<String> = List(length()) { getString(it) }
    }
}
