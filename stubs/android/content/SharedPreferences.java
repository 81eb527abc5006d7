// Stand-in for Android's android.content.SharedPreferences: only the members that java/ calls.
package android.content;

public interface SharedPreferences {
	String getString(String key, String defValue);

	Editor edit();

	interface Editor {
		Editor putString(String key, String value);

		void apply();
	}
}
