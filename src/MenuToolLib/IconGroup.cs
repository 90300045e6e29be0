/*
 * Declares IconGroup, seventeen named icon categories numbered in order from 0 to 16 with no gaps
 * between values.
 */
namespace MenuToolLib
{
    public enum IconGroup
    {
        Members = 0,
        Booking = 1,
        Tournament = 2,
        Seminar = 3,
        Events = 4,
        Sponsor = 5,
        CRM = 6,
        Settings = 7,
        Cap = 8,
        GolfBall = 9,
        GolfTeeBall = 10,
        Result = 11,
        TourSilver = 12,
        Turn = 13,
        Activity = 14,
        GolfSuiteApp = 15,
        GolfSuiteWeb = 16
    }
}
