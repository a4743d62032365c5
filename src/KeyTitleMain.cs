/// <summary>
/// Title key input: setData passes d with a KeyUseData whose bOK is true.
/// </summary>
public class KeyTitleMain : KeyAction {
	public KeyTitleMain(){
	}
	public void setData(KeyMouseData d){
		KeyUseData kd = new KeyUseData ();
		kd.bOK = true;
		this.setData (d, kd);
	}
}
