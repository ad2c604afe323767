/*
 * Shows four counters in a Unity UI: donated events, received events, attacks won and defenses
 * won. The parameterless Initialize resets every value to "0" and translates the captions once.
 * The two overloads fill the values from an alliance profile or a user profile and leave the
 * captions as they are.
 */
using Base.Io;
using Base.Utils;
using Game.Io.Alliance;
using Game.Io.User;
using UnityEngine;
using UnityEngine.UI;

public class PanelUserDetailsWrapper : MonoBehaviour
{
    public Text DonatedEventsCaption;
    public Text ReceivedEventsCaption;
    public Text AttacksWonCaption;
    public Text DefensesWonCaption;

    public Text DonatedEventsText;
    public Text ReceivedEventsText;
    public Text AttacksWonText;
    public Text DefensWonText;

    /// <summary>
    /// Set after the first translation. Each caption's text is replaced by its lookup result, so a
    /// second pass would use already-translated text as the key.
    /// </summary>
    private bool _initialized;

    public void Initialize()
    {
        DonatedEventsText.text = "0";
        ReceivedEventsText.text = "0";
        AttacksWonText.text = "0";
        DefensWonText.text = "0";

        if (!_initialized)
        {
            // The caption's current text, as set on the component, serves as the TextManager key.
            DonatedEventsCaption.text = TextManager.Instance[DonatedEventsCaption.text];
            ReceivedEventsCaption.text = TextManager.Instance[ReceivedEventsCaption.text];
            AttacksWonCaption.text = TextManager.Instance[AttacksWonCaption.text];
            DefensesWonCaption.text = TextManager.Instance[DefensesWonCaption.text];
            _initialized = true;
        }
    }

    /// <summary>
    /// Reads the same four counters as the UserProfile overload, just from the alliance record.
    /// </summary>
    public void Initialize(UserAllianceProfile userAllianceProfile)
    {
        DonatedEventsText.text = StringUtils.FormatNumber(userAllianceProfile.DonatesEvents);
        ReceivedEventsText.text = StringUtils.FormatNumber(userAllianceProfile.ReceivedEvents);
        AttacksWonText.text = StringUtils.FormatNumber(userAllianceProfile.AttackWins);
        DefensWonText.text = StringUtils.FormatNumber(userAllianceProfile.DefenseWins);
    }

    public void Initialize(UserProfile profile)
    {
        DonatedEventsText.text = StringUtils.FormatNumber(profile.DonatesEvents);
        ReceivedEventsText.text = StringUtils.FormatNumber(profile.ReceivedEvents);
        AttacksWonText.text = StringUtils.FormatNumber(profile.AttackWins);
        DefensWonText.text = StringUtils.FormatNumber(profile.DefenseWins);
    }
}
