/// <summary>
/// Opening key input: setData passes d with a KeyUseData whose bOK is true.
/// </summary>
public class KeyOpeningMain : KeyAction {
	public KeyOpeningMain(){
	}
	public void setData(KeyMouseData d){
		KeyUseData kd = new KeyUseData ();
		kd.bOK = true;
		this.setData (d, kd);
	}
}
