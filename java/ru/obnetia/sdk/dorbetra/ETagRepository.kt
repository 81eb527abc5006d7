package ru.obnetia.sdk.dorbetra

interface ETagRepository {
    val lastETag: String?

    fun saveETag(eTag: String?)
}
