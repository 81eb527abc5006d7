package ru.obnetia.sdk.dorbetra

data class CertificatesLists(val whiteList: List<String>, val blackList: List<String>)
