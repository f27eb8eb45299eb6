/*
 * Holds match statistics as static counters that any code can read or change, and resets all eight
 * of them to zero together.
 */
using UnityEngine;

public class GameStatsScript {
	public static int otherTeamGoals = 0,
	ownTeamGoals = 0,
	ownTeamAttacks=0,
	otherTeamAttacks = 0,
	ownTeamCorner = 0,
	otherTeamCorner = 0,
	ownTeamPasses = 0,
	otherTeamPasses = 0;

	public static void resetStatsData(){
		ownTeamGoals = 0;
		otherTeamGoals = 0;
		ownTeamAttacks=0;
		otherTeamAttacks = 0;
		ownTeamCorner = 0;
		otherTeamCorner = 0;
		ownTeamPasses = 0;
		otherTeamPasses = 0;
	}
}
