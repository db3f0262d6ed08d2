// Stand-in for System.Speech.Synthesis (System.Speech.dll, Windows text-to-speech), which Mono lacks.
// Only the members 收购检斤 (Frm_ComPur) calls. There is no voice: SpeakAsync writes the text it would
// speak to standard output, one line per call.
using System;
using System.Globalization;

namespace System.Speech.Synthesis
{
    public enum VoiceGender
    {
        NotSet = 0,
        Male = 1,
        Female = 2,
        Neutral = 3
    }

    public enum VoiceAge
    {
        NotSet = 0,
        Child = 10,
        Teen = 15,
        Adult = 30,
        Senior = 65
    }

    public class SpeakCompletedEventArgs : EventArgs
    {
    }

    public sealed class SpeechSynthesizer : IDisposable
    {
        // Raised once the text is spoken; here right after it is written.
        public event EventHandler<SpeakCompletedEventArgs> SpeakCompleted;

        private int rate;
        private int volume = 100;

        // Like the real class: -10..10 and 0..100, anything else is refused.
        public int Rate
        {
            get { return rate; }
            set
            {
                if (value < -10 || value > 10) throw new ArgumentOutOfRangeException("value");
                rate = value;
            }
        }

        public int Volume
        {
            get { return volume; }
            set
            {
                if (value < 0 || value > 100) throw new ArgumentOutOfRangeException("value");
                volume = value;
            }
        }

        public VoiceGender Gender { get; private set; }
        public VoiceAge Age { get; private set; }
        public CultureInfo Culture { get; private set; }

        // No voices are installed; the hints are kept as given.
        public void SelectVoiceByHints(VoiceGender gender, VoiceAge age, int voiceAlternate, CultureInfo culture)
        {
            Gender = gender;
            Age = age;
            Culture = culture;
        }

        public void SpeakAsync(string textToSpeak)
        {
            if (textToSpeak == null) throw new ArgumentNullException("textToSpeak");
            Console.Out.WriteLine(textToSpeak);
            Console.Out.Flush();
            if (SpeakCompleted != null) SpeakCompleted(this, new SpeakCompletedEventArgs());
        }

        public void Dispose()
        {
        }
    }
}
