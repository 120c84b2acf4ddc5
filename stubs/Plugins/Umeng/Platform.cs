// Stand-in for the Umeng social SDK's share platform type (UmengDelegate.shareCallback's first parameter).
public enum Platform
{
}
