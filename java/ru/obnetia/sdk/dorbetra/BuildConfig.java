/**
 * Automatically generated file. DO NOT MODIFY
 */
package ru.obnetia.sdk.dorbetra;

public final class BuildConfig {
  public static final boolean DEBUG = false;
  public static final String LIBRARY_PACKAGE_NAME = "ru.obnetia.sdk.dorbetra";
  public static final String BUILD_TYPE = "release";
  // Field from default config.
  public static final String VERSION = "1.2.3";
}
