/*
 * Routing effect resolved on each platform by the id Norratia.Forms.Effect.SafeAreaPaddingEffect.
 */
using Xamarin.Forms;


namespace Norratia.Forms
{
    public class SafeAreaPaddingEffect : RoutingEffect
    {
        public SafeAreaPaddingEffect() : base("Norratia.Forms.Effect" + ".SafeAreaPaddingEffect")
        {

        }

    }
}
