/*
 * User and song operations of AdminRepository; EditUserProfile and EditSong only read a row by id,
 * while Edit and EditS save changes.
 */
using System.Collections.Generic;

namespace Term_Project.Models
{
    public interface IAdminRepository
    {
        List<UserProfile> AllUsers();
        UserProfile EditUserProfile(int id);
        List<UserProfile> Edit(UserProfile user);
        void DeleteUserProfile(int id);
        void AddS(Song s);
        Song EditSong(int id);
        void EditS(Song s);
        void DeleteSong(int id);
        List<Song> ViewAll();
    }
}
