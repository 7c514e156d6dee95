#!/usr/bin/perl
# Stand-in for the blog program that the blog settings (S0401) upload to <html folder>/blog (the
# product's blog is not in the repository): it shows the blog's entries, one file an entry in data/
# (the title on its first line, then the text), newest file name first.
use strict;
use warnings;

sub html { my ($s) = @_; $s =~ s/&/&amp;/g; $s =~ s/</&lt;/g; $s =~ s/>/&gt;/g; return $s; }

print "Content-Type: text/html; charset=UTF-8\n\n<!DOCTYPE html>\n<html>\n<head><meta charset=\"UTF-8\"><title>blog</title></head>\n<body>\n";
for my $file (reverse sort glob('data/*.txt')) {
    open(my $in, '<', $file) or next;
    my ($title, @text) = <$in>;
    print '<h2>', html($title), "</h2>\n<p>", html(join('', @text)), "</p>\n";
}
print "</body>\n</html>\n";
