// Stand-in for Android's android.content.Context: only the members that java/ calls; each named
// SharedPreferences is kept in memory for as long as the Context lives.
package android.content;

import java.util.HashMap;
import java.util.Map;

public class Context {
	public static final int MODE_PRIVATE = 0;

	private final Map<String, SharedPreferences> preferences = new HashMap<>();

	public synchronized SharedPreferences getSharedPreferences(String name, int mode) {
		return preferences.computeIfAbsent(name, key -> new MemoryPreferences());
	}

	private static final class MemoryPreferences implements SharedPreferences {
		private final Map<String, String> values = new HashMap<>();

		@Override
		public synchronized String getString(String key, String defValue) {
			return values.getOrDefault(key, defValue);
		}

		@Override
		public Editor edit() {
			Map<String, String> changes = new HashMap<>();
			return new Editor() {
				@Override
				public Editor putString(String key, String value) {
					changes.put(key, value);
					return this;
				}

				@Override
				public void apply() {
					synchronized (MemoryPreferences.this) {
						values.putAll(changes);
					}
				}
			};
		}
	}
}
