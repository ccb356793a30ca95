/*
 * Accumulates per-level combat statistics for the player and turns them into display strings and
 * an appended text report. Callers feed it through LogDamage, LogDamageDealt, LogAbilityStatus and
 * AddXP, while UpdateTime adds frame time, and Reset zeroes everything for the next level. The
 * Print methods format either these counters or live values read from the player's CombatUnit.
 * WriteStats combines both into derived figures such as averages, rates, shares and DPS. All
 * counters are public fields, so other code can also read them directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace game
{
    public class LevelStats {

        /// <summary>
        /// Counts how many times each ability reached USED_UP; a key exists only after its first
        /// such use.
        /// </summary>
        public Dictionary<EnumAbility, uint> abilities_use_counts = new Dictionary<EnumAbility, uint>();

        /// <summary>
        /// For taken and dealt damage alike, gross equals net plus absorbed, because each log call
        /// adds value to net, reduction to absorbed and their sum to gross.
        /// </summary>
        public float damage_taken_gross = 0;
        public float damage_taken_net = 0;
        public float damage_taken_absorbed = 0;
        public int hits_taken = 0;
        public int dodges_count = 0;
        public int blocks_count = 0;

        /// <summary>
        /// Counts only dealt hits flagged as weapon hits; WriteStats uses it as the divisor for
        /// average weapon damage.
        /// </summary>
        public int weapon_hit_count = 0;
        public float damage_dealt_gross = 0;
        public float damage_dealt_net = 0;
        public float damage_dealt_absorbed = 0;

        public float damage_dealt_weapon_gross = 0;
        public float damage_dealt_weapon_net = 0;
        public float damage_dealt_weapon_absorbed = 0;

        /// <summary>
        /// Seconds summed from frame deltas; time_in_battle grows only while battle mode is on, so
        /// it never exceeds time_on_level.
        /// </summary>
        public float time_on_level = 0;
        public float time_in_battle = 0;

        public uint xp = 0;

        public uint potions_spent = 0;

        public uint won_with_hp = 0;
        /// <summary>
        /// Sum of the player's evasion percent against each hitter; WriteStats divides it by
        /// hits_taken to give an average.
        /// </summary>
        public float evasion_chances_sum = 0;

        /// <summary>
        /// Reset runs after the field initializers, so abilities_use_counts already exists when it
        /// is cleared.
        /// </summary>
        public LevelStats() {
            Reset();
        }

        /// <summary>
        /// Zeroes every counter and empties the ability map so one instance can be reused across
        /// levels.
        /// </summary>
        public void Reset() {
            damage_taken_gross = 0;
            damage_taken_net = 0;
            damage_taken_absorbed = 0;
            hits_taken = 0;
            dodges_count = 0;
            blocks_count = 0;
            weapon_hit_count = 0;
            damage_dealt_gross = 0;
            damage_dealt_net = 0;
            damage_dealt_absorbed = 0;

            damage_dealt_weapon_gross = 0;
            damage_dealt_weapon_net = 0;
            damage_dealt_weapon_absorbed = 0;

            time_on_level = 0;
            time_in_battle = 0;

            potions_spent = 0;
            won_with_hp = 0;
            xp = 0;
            evasion_chances_sum = 0;

            abilities_use_counts.Clear();
        }

        /// <summary>
        /// Share of incoming damage that was absorbed, in percent; e.g. gross 200 and absorbed 50
        /// give 25. Returns 0 before any damage is logged so it does not divide by zero.
        /// </summary>
        float GetTakenAbsorbedPercent() {
            if (damage_taken_gross == 0) {
                return 0f;
            }
            return 100 * damage_taken_absorbed / damage_taken_gross;
        }

        /// <summary>
        /// Layout is gross / net / absorbed (absorbed percent), a blank line, then the hit count
        /// with average net damage per hit, e.g. 12 hits and 150 net show 12 (12.50).
        /// </summary>
        public string PrintDamageTaken() {
            return String.Format("\n{0:0} / {1:0} / {2:0} ({3:0.0}%)\n\n{4} ({5:0.00})",
                damage_taken_gross,
                damage_taken_net,
                damage_taken_absorbed,
                GetTakenAbsorbedPercent(),
                hits_taken,
                damage_taken_net / hits_taken);
        }

        /// <summary>
        /// Reads the player's current evasion bonus with items excluded, so it reflects live state
        /// rather than anything logged here.
        /// </summary>
        public string PrintEvasion() {
            CombatUnit u = G.self.player.combat;
            return String.Format("{0:0}", u.evasion_bonus.Get(include_items:false));
        }

        public string PrintWeaponDPS() {
            CombatUnit u = G.self.player.combat;
            return String.Format("{0:0.0}", u.GetCurrentWeaponDPS());
        }

        public string PrintDR() {
            CombatUnit u = G.self.player.combat;
            // Damage reduction comes back as a fraction for the player's level and is scaled to
            // percent, e.g. 0.35 prints 35.0.
            return String.Format("{0:0.0}", u.GetDamageReduction((uint)G.self.player.xp.level) * 100.0);
        }

        public string PrintDamageDealt() {
            return String.Format("{0:0.00} ",
                damage_dealt_net);
        }

        /// <summary>
        /// Records one incoming hit. Every call counts as a hit, dodges and blocks included, so the
        /// dodge and block rates in WriteStats are shares of all logged hits.
        /// </summary>
        public void LogDamage(DamageInfo damage) {
            damage_taken_net += damage.value;
            damage_taken_absorbed += damage.reduction;
            damage_taken_gross += damage.value + damage.reduction;
            hits_taken++;

            // Evasion is sampled only when the hit has a source; hits without one still raise
            // hits_taken, which lowers the reported average.
            if (damage.hitter != null) {
                CombatUnit hitter = damage.hitter.AsComponent<CombatUnit>();
                float evasion_chance = G.self.player.combat.CalcEvasionPercent((uint)hitter.attack_level,
                                                                               hitter.relative_power);
                evasion_chances_sum += evasion_chance;
            }

            if (damage.status == DamageStatus.DODGE) {
                dodges_count++;
            } else if (damage.status == DamageStatus.BLOCK) {
                blocks_count++;
            }
        }
        /// <summary>
        /// Records one outgoing hit; weapon hits go into both the overall and the weapon totals, so
        /// ability damage can later be found by subtraction.
        /// </summary>
        public void LogDamageDealt(DamageInfo damage) {
            damage_dealt_net += damage.value;
            damage_dealt_absorbed += damage.reduction;
            damage_dealt_gross += damage.value + damage.reduction;

            if (damage.weapon) {
                damage_dealt_weapon_net += damage.value;
                damage_dealt_weapon_absorbed += damage.reduction;
                damage_dealt_weapon_gross += damage.value + damage.reduction;

                weapon_hit_count++;
            }
        }

        public void UpdateTime() {
            // Don't account for time in score-window or lockbox ui
            if (UI.Find<LockboxUI>() != null || UI.Find<VictoryUI>() != null || UI.Find<VictorySummaryUI>() != null) {
                return;
            }
            // Adds the last frame's duration, so the totals are correct only if this runs once per
            // frame.
            time_on_level += Time.deltaTime;
            if (G.self.IsInBattleMode()) {
                time_in_battle += Time.deltaTime;
            }
        }

        string PrintTime(float time) {
            // Splits the time into whole and fractional seconds; e.g. 75.25 passes 75 to
            // fmt.FmtTimer and prints the remainder as 250 after the dot.
            float seconds = Mathf.Floor(time);
            float milliseconds = time - seconds;
            return String.Format("{0}.{1:000}", fmt.FmtTimer((uint)seconds), milliseconds * 1000);
        }

        public string PrintTimeOnLevel() {
            return PrintTime(time_on_level);
        }


        public string PrintTimeInBattle() {
            return PrintTime(time_in_battle);
        }

        public void AddXP(uint val) {
            xp += val;
        }

        public string PrintXP() {
            return String.Format("{0}", xp);
        }

        public void LogAbilityStatus(EnumAbility ability, EnumAbilityStatus status) {
            // Only USED_UP changes the map and other statuses are ignored. The key is added with 0
            // first because incrementing an absent key would throw.
            if (status == EnumAbilityStatus.USED_UP) {
                if (!abilities_use_counts.ContainsKey(ability)) {
                    abilities_use_counts.Add(ability, 0);
                }
                abilities_use_counts[ability]++;
            }
        }

        public void WriteStats() {
            // Appends to level_stats.txt in the working directory, creating the file if absent;
            // the using block flushes and closes it even if a write throws.
            using (StreamWriter txt_file = File.AppendText("level_stats.txt")) {
                txt_file.WriteLine("==============================================================================================");
                txt_file.WriteLine("Location: " + G.self.curr_loc.proto.strid + "\n");
                txt_file.WriteLine("Player: ");
                txt_file.WriteLine("Level: " + G.self.player.xp.level);
                txt_file.WriteLine("HP_MAX: " + G.self.player.combat.HP_MAX);
                txt_file.WriteLine("Armor: " + G.self.player.combat.armor);
                txt_file.WriteLine("Nominal weapon DPS: " + PrintWeaponDPS());
                txt_file.WriteLine("Damage reduction: " + PrintDR() + "%");
                txt_file.WriteLine("Evasion: " + PrintEvasion());
                txt_file.WriteLine("Evasion chance average: " + evasion_chances_sum / hits_taken + "%\n");
                txt_file.WriteLine("Abilities:");
                foreach (KeyValuePair<EnumAbility, uint> entry in abilities_use_counts) {
                    txt_file.WriteLine("Ability " + entry.Key + " used " + entry.Value + " times");
                }
                txt_file.WriteLine(String.Empty);

                // Effective reduction is one minus net over gross, e.g. gross 200 and net 150 give
                // 25%.
                txt_file.WriteLine("Damage total/net (DR): " + damage_taken_gross + " / "
                                   + damage_taken_net + " (" + (1f - damage_taken_net / damage_taken_gross) * 100.0 + "%)");
                txt_file.WriteLine("# of hits (avg. dmg): " + hits_taken + " (" + damage_taken_net / hits_taken + ")");
                txt_file.WriteLine("# of dodges (dodge rate): " + dodges_count + " (" + 100f * dodges_count / hits_taken + "%)");
                txt_file.WriteLine("# of blocks (block rate): " + blocks_count + " (" + 100f * blocks_count / hits_taken + "%)");

                txt_file.WriteLine("\nDamage dealt: " + damage_dealt_gross);
                txt_file.WriteLine("# of attacks (avg dmg): " + weapon_hit_count + " (" + damage_dealt_weapon_net / weapon_hit_count + ")");
                txt_file.WriteLine("Actual DPS: " + damage_dealt_net / time_in_battle);
                txt_file.WriteLine(String.Empty);

                txt_file.WriteLine("Weapon damage (total / DPS): " + damage_dealt_weapon_gross + " / " + damage_dealt_weapon_net / time_in_battle);
                // Ability figures are the overall figures minus the weapon figures, since
                // abilities have no counters of their own.
                var abilities_total = damage_dealt_gross - damage_dealt_weapon_gross;
                var abilities_net = damage_dealt_net - damage_dealt_weapon_net;
                txt_file.WriteLine("Ability damage (total / DPS): " + abilities_total + " / " + abilities_net / time_in_battle);
                txt_file.WriteLine(String.Empty);

                // With net damage 1000, of which the weapon dealt 700, the shares print as 70% and
                // 30%.
                txt_file.WriteLine("Weapon damage share: " + damage_dealt_weapon_net / damage_dealt_net * 100.0 + "%");
                txt_file.WriteLine("Ability damage share: " + abilities_net / damage_dealt_net * 100.0 + "%");
                txt_file.WriteLine(String.Empty);

                txt_file.WriteLine("Time in battle: " + time_in_battle);

                txt_file.WriteLine("\n");
            }
        }
    }
}
