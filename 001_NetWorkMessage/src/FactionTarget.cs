/*
 * Counts as complete while the player belongs to a league. The parameterless ProgressUpdate turns
 * GuildInfo's league id into 1 or 0. The flag is recomputed on each call rather than kept once
 * set.
 */
using UnityEngine;
using SingleInstance;
using Att;
using RoleAutoAction;
using KPI;

public class FactionTarget : TaskTarget
{
    public FactionTarget(string[] s)
        : base(s)
    {
       
    }

    public override void ProgressUpdate(int progress)
    {
        m_isComplete = progress > 0 ? true : false;
    }

    public override void ProgressUpdate()
    {
        ProgressUpdate(SingleInstance<GuildInfo>.instance.m_leagueId > 0 ? 1 : 0);
    }

    public override string Target()
    {
        return string.Empty;
    }
}
