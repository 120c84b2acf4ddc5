// Stand-in for the KTPlay SDK's Android initialiser: there is no native side to start.
public class KTPlayAndroid
{
	public static void Init()
	{
	}
}
