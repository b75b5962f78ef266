using GuiClr.App;
using Xunit;

namespace Tests.App
{
    /// <summary>
    /// The new-password step of a login (password expired) accepts a password only when the
    /// evaluator finds it as strong as the site requires.
    /// </summary>
    public class PasswordStrengthEvaluatorTests
    {
        [Fact]
        public void A_guessable_password_falls_short_of_a_required_strength_that_a_random_one_meets()
        {
            var evaluator = new PasswordStrengthEvaluator { RequiredPasswordStrength = 3, Password = "password1" };
            Assert.False(evaluator.IsPasswordStrongEnough());
            Assert.Equal(0.05f, evaluator.PasswordStrength);

            evaluator.Password = "q8#Vz!r2Lp@w9Ty&m4";
            Assert.True(evaluator.IsPasswordStrongEnough());
            Assert.True(evaluator.PasswordStrength > 0.75f);
        }

        [Fact]
        public void An_empty_password_has_no_strength_and_passes_only_when_nothing_is_required()
        {
            var evaluator = new PasswordStrengthEvaluator();
            Assert.Equal(0.0f, evaluator.PasswordStrength);
            Assert.True(evaluator.IsPasswordStrongEnough());

            evaluator.RequiredPasswordStrength = 1;
            Assert.False(evaluator.IsPasswordStrongEnough());
        }
    }
}
