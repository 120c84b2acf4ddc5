// Stand-in for the KTPlay SDK's error record (KTError).
public class KTError
{
	public int code;
	public string description = "";
}
