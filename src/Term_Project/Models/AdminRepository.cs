/*
 * Runs the admin's user and song operations, each in its own DbEntities context that is disposed
 * before the method returns, so rows handed back are no longer tracked. Edits load the stored row,
 * copy selected fields onto it and save.
 */
using System.Collections.Generic;
using System.Linq;

namespace Term_Project.Models
{
    public class AdminRepository : IAdminRepository
    {
        public List<UserProfile> AllUsers()
        {
            using (var db = new DbEntities())
            {
                return db.UserProfiles.ToList();
            }
        }
        /// <summary>
        /// Reads one user for an edit form and changes nothing; an unknown id gives null.
        /// </summary>
        public UserProfile EditUserProfile(int id)
        {
            using (var db = new DbEntities())
            {
                return db.UserProfiles.Find(id);
            }
        }
        /// <summary>
        /// Copies only UserName, Password and Type, then returns the whole user list after saving.
        /// </summary>
        public List<UserProfile> Edit(UserProfile user)
        {
            using (var db = new DbEntities())
            {
                var p = db.UserProfiles.Find(user.UserId);
                p.UserName = user.UserName;
                p.Password = user.Password;
                p.Type = user.Type;
                db.SaveChanges();
                return db.UserProfiles.ToList();
            }
        }
        public void DeleteUserProfile(int id)
        {
            using (var db = new DbEntities())
            {
                // For an id with no row, Find returns null and Remove throws before anything is
                // saved.
                var p = db.UserProfiles.Find(id);
                db.UserProfiles.Remove(p);
                db.SaveChanges();
            }
        }
        public void AddS(Song s)
        {
            using (var db = new DbEntities())
            {
                db.Songs.Add(s);
                db.SaveChanges();
            }
        }
        public Song EditSong(int id)
        {
            using (var db = new DbEntities())
            {
                return db.Songs.Find(id);
            }
        }
        /// <summary>
        /// Only Title is copied onto the stored song.
        /// </summary>
        public void EditS(Song s)
        {
            using (var db = new DbEntities())
            {
                var p = db.Songs.Find(s.Id);
                p.Title = s.Title;
                db.SaveChanges();
            }
        }
        public void DeleteSong(int id)
        {
            using (var db = new DbEntities())
            {
                var p = db.Songs.Find(id);
                db.Songs.Remove(p);
                db.SaveChanges();
            }
        }
        /// <summary>
        /// ToList runs the query before the context is disposed.
        /// </summary>
        public List<Song> ViewAll()
        {
            using (var db = new DbEntities())
            {
                return db.Songs.ToList();
            }
        }
    }
}
