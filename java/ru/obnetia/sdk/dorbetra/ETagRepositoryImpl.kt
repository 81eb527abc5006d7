package ru.obnetia.sdk.dorbetra

import android.content.Context

class ETagRepositoryImpl(context: Context) : ETagRepository {

    private val preferences = context.getSharedPreferences(PREFERENCES_NAME, Context.MODE_PRIVATE)

    override val lastETag: String?
        get() = preferences.getString(LAST_ETAG_KEY, null)

    override fun saveETag(eTag: String?) {
        preferences.edit().putString(LAST_ETAG_KEY, eTag).apply()
    }

    companion object {
        private const val PREFERENCES_NAME = "dorbetra_etag"
        private const val LAST_ETAG_KEY = "last_etag"
    }
}
