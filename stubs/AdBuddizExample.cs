// Stand-in for the AdBuddiz ad SDK's script: an ad service, so it shows no ads and only holds the flag the scripts set.
public class AdBuddizExample {
	public static bool _eligate;
}
