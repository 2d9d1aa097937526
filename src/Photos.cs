/*
 * Holds a photo's date and URL as plain strings with getters and setters. The copy constructor
 * lets the event classes keep a Photos instance separate from the one they were given.
 */
using System;
sealed class Photos : java.lang.Object
{
    private string date_;
    private string url_;
    public Photos(global::Photos autre) {
            this.date_ = autre.date_;
            this.url_ = autre.url_;
    }
    public Photos(string date, string url) {
            this.date_ = date;
            this.url_ = url;
    }
    public string getUrl() {
        return this.url_;
    }
    public Photos() {
            this.date_ = null;
            this.url_ = null;
    }
    public string getDate() {
        return this.date_;
    }
    public void setUrl(string url) {
        this.url_ = url;
    }
    public void setDate(string date) {
        this.date_ = date;
    }
}
