/// <summary>
/// The flag is static, so one value is shared by every test, and ScriptTests resets it.
/// </summary>
public class StaticVariables {

	// true until the game turns sounds off
	public static bool soundsEnabled = true;
}
