 
/// <summary>
/// Holds constant strings for a registration endpoint and an AdMob ad unit.
/// </summary>
public class Variables {
    public const string URL_REGISTER_GCM = "http://register.example/runningman/register.php";
    public const string ADMOB_ID = "YOUR_ADMOB_AD_UNIT_ID";
   }
