/// <summary>
/// The shop's bundles: the special one made from what the player is short of, the event one and the big one.
/// </summary>
public enum BundleType { iBundle, eBundle, bBundle }
